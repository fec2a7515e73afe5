/// <summary>
/// Codes for an award setting's condition kind; 0 means none.
/// </summary>
public class AwardCfgType
{
    [EditorEnum("无")]
    public const int AC_NONE = 0;
    [EditorEnum("等级")]
    public const int AC_LEVEL = 1;
    [EditorEnum("完成次数")]
    public const int AC_REPEAT = 2;
}
