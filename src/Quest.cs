/// <summary>
/// 道具配置扩展表 功能分类
/// </summary>
public class ItemConfigExFunType
{
    [EditorEnum("藏宝图")]
    public const int ICF_Treasury = 1;
    [EditorEnum("随机道具")]
    public const int ICF_RandomItem = 2;
}
/// <summary>
/// 任务前置请求
/// </summary>
public class QuestRequestConditionType
{
    [EditorEnum("领取需防外挂验证")]
    public const int NeedVerify = 1;//任务前置需防外挂领取
    [EditorEnum("前置任务(或)")]
    public const int MultiBeforeQuest = 2;
}
/// <summary>
/// 接受任务后特殊动作
/// </summary>
public class QuestAcceptActionType
{
    [EditorEnum("添加BUFF")]
    public const int AddBuff = 1;
    [EditorEnum("传送")]
    public const int Teleport = 2;
}
/// <summary>
/// 任务完成条件
/// </summary>
public class QuestConditionType
{
    [EditorEnum("杀等级怪")]
    public const int QCT_KillMonsterLvlRange = 1;
    [EditorEnum("随机使用道具")]
    public const int QCT_RandomUseItem = 2;
    [EditorEnum("AI触发")]
    public const int QCT_AI = 3;
    [EditorEnum("执行动作")]
    public const int QCT_ACTION = 4;
    [EditorEnum("访问网址")]
    public const int QCT_OPEN_URL = 5;
    [EditorEnum("完成副本")]
    public const int QCT_DUNGEON = 6;
    [EditorEnum("选择阵营/国家")]
    public const int QCT_CHOOSECAMP = 7;
    [EditorEnum("完成活动副本")]
    public const int QCT_ACTDUNGEON = 8;
    [EditorEnum("参加活动")]
    public const int QCT_JOINACTIVITY = 9;
    [EditorEnum("加入帮派")]
    public const int QCT_JOINGROUP = 10;
    /// <summary>
    /// The codes 101 to 103 are labelled as steps taken after completion. They are kept apart from
    /// the condition codes 1 to 11.
    /// </summary>
    [EditorEnum("完成后-传送")]
    public const int QCT_QE_Teleport = 101;
    [EditorEnum("完成后-发送邮件给自己")]
    public const int QCT_QE_SelfEmail = 102;
    [EditorEnum("完成后-传送绑定地图")]
    public const int QCT_QE_TeleportBind = 103;
    /// <summary>
    /// This is declared after the 101 to 103 entries, but its value, 11, puts it among the
    /// conditions.
    /// </summary>
    [EditorEnum("杀其他玩家")]
    public const int QCT_KILL_PLAYER = 11;

}
/// <summary>
/// 家族攻城战Building
/// </summary>
public class GroupBuildingType
{
    [EditorEnum("结义堂")]
    public const int Core = 0;
    [EditorEnum("资源作坊")]
    public const int Res = 1;
    [EditorEnum("城防 ")]
    public const int Defense = 2;
    public const int Max = 3;
}
public class QuestGroupType
{

    [EditorEnum("非发布")]
    public const int NoGroup = 0;//不是发布任务
    [EditorEnum("仅发布")]
    public const int PutOut = 2;//只发布任务
    [EditorEnum("任务+发布")]
    public const int All = 3;//兼容原来的
}
/// <summary>
/// 任务可选放弃类型
/// </summary>
public class QuestCleanType
{
    [EditorEnum("放弃不完成")]
    public const int NORMAL = 0;
    [EditorEnum("放弃完成1次")]
    public const int CompletedOne = 1;
    [EditorEnum("放弃完成所有")]
    public const int CompletedAll = 2;
}

public class QuestType//任务类型
{
    [EditorEnum("普通任务")]
    public const int NORMAL = 0;
    [EditorEnum("每日任务")]
    public const int DAILY = 1;
    [EditorEnum("活动任务")]
    public const int HOLIDAY = 2;
    [EditorEnum("皇榜任务")]
    public const int EMPEROR = 3;
    [EditorEnum("帮会任务")]
    public const int GROUP = 4;
    [EditorEnum("国家任务")]
    public const int COUNTRY = 5;
}
/// <summary>
/// 任务大分类 用于所有日志表统计unqid Type字段
/// </summary>
public class QuestGroup
{
    /// <summary>
    /// Values step by 5 from 0 to 40. Only these nine values get a label from QuestGroupToString.
    /// </summary>
    [EditorEnum("主线")]
    public const int MAIN = 0;
    [EditorEnum("支线")]
    public const int BRANCH = 5;
    [EditorEnum("日常")]
    public const int DAILY = 10;
    [EditorEnum("活动")]
    public const int HOLIDAY = 15;
    [EditorEnum("副本")]
    public const int DUNGEON = 20;
    [EditorEnum("阵营")]
    public const int CAMP = 25;
    [EditorEnum("皇榜")]
    public const int EMPEROR = 30;
    [EditorEnum("帮会")]
    public const int GROUP = 35;
    [EditorEnum("国家")]
    public const int COUNTRY = 40;
}

/// <summary>
/// 军令使用方式
/// </summary>
public class MilitaryOrderUseType
{
    [EditorEnum("剧情副本")]
    public const int StoryDungeon = 0;
}

/// <summary>
/// Texts of quests.
/// </summary>
public class Quest
{
    public static class QuestGroupToString
    {
        /// <summary>
        /// The label of the quest's group (QuestGroup), as the data editor shows it.
        /// </summary>
        public static string Execute(QuestReference quest)
        {
            // GetFields() with no arguments returns the public fields, which here are the nine int
            // constants.
            foreach (System.Reflection.FieldInfo field in typeof(QuestGroup).GetFields())
            {
                // IsLiteral keeps only const fields, and GetValue(null) works because a const is
                // static. The first match wins; for example, a quest whose group is 20 matches
                // DUNGEON.
                if (field.IsLiteral && (int)field.GetValue(null) == quest.QuestGroup)
                {
                    // GetCustomAttribute gives null when the field has no EditorEnumAttribute, and
                    // it throws if more than one is attached.
                    EditorEnumAttribute label = (EditorEnumAttribute)System.Attribute.GetCustomAttribute(field, typeof(EditorEnumAttribute));
                    // A missing label gives an empty string, which is the same result as a value
                    // no constant matches.
                    return label == null ? string.Empty : label.Label;
                }
            }
            // Reached for values outside the list; for example, 7 lies between BRANCH (5) and
            // DAILY (10) and yields an empty string.
            return string.Empty;
        }
    }
}
