/// <summary>
/// The columns of the miscellaneous table that MiscSubReference loads. They are fields, as
/// LoadReference reads into them with out.
/// </summary>
public class MiscReference : PropDefine
{
    [Editor("ID,40")]
    public short ID;
    [Editor("名字,100")]
    public string Name;
    [Editor("版本,40")]
    public short Version;
    [Editor("版本类型,60", "EditionType")]
    public short EditionType;
    [Editor("注释,200")]
    public string Comment;
    [Editor("服务端使用,60")]
    public bool UseServer;
    [Editor("类型,60")]
    public short Type;
    [Editor("对象,200")]
    public string object_json;
    [Editor("杂项配置,200")]
    public MiscConfig[] misc_conf;
}
