/// <summary>
/// 任务特殊活动表
/// </summary>
public class TaskHolidayType
{
    [EditorEnum("无")]
    public const int THT_NONE = 0;
    [EditorEnum("新手倒计时")]
    public const int THT_NEWPLAYER = 1;
    [EditorEnum("IB商城领取")]
    public const int THT_IBSHOP = 2;
    [EditorEnum("答题活动")]
    public const int THT_QUESTION = 3;
}

public class AskState
{
    /// <summary>
    /// Each AskState value is a different power of two from 1 to 256, so states can be combined
    /// with bitwise OR and tested with AND. For example, AS_NEXT | AS_AWARD gives 3.
    /// </summary>
    public const int AS_NEXT = 1; //进入下一题
    public const int AS_AWARD = 2; //领取奖励
    public const int AS_NEXT_PHASE = 4; //进入下一题组
    public const int AS_ERROR_MODIFY = 8; //修改题目时，答错
    public const int AS_ERROR_REPEAT = 16; //重复领奖
    public const int AS_ERROR_AWARD = 32; //奖励领取失败
    public const int AS_ERROR = 64; //出现错误
    public const int AS_UNKNOWN = 128; //未处理异常
    public const int AS_OVER = 256; //题目已经全部完成
}

public class AskFunType
{
    [EditorEnum("一般问题")]
    public const int Normal = 0;
    [EditorEnum("问题集")]
    public const int QSet = 1;
}
