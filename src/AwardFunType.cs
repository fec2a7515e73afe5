/// <summary>
/// Codes for award actions. They are not in declaration order: AutoTask takes 2, between the item
/// codes 1 and 3.
/// </summary>
public class AwardFunType
{
    [EditorEnum("奖励道具(必奖)")]
    public const int AddItem = 1;
    [EditorEnum("奖励道具(随机)")]
    public const int AddItemOr = 3;
    [EditorEnum("奖励道具配置(随机)")]
    public const int AddItemOrSetting = 4; //实际这个定义字段 不会出现在表中
    [EditorEnum("自动接取任务")]
    public const int AutoTask = 2;
    [EditorEnum("铜钱奖励")]
    public const int AddMoney = 5;
    [EditorEnum("经验奖励")]
    public const int AddExp = 6;
    [EditorEnum("声望奖励")]
    public const int AddReputation = 7;

}
