/// <summary>
/// Condition kinds for earning a title. Each id pairs with a threshold or target in the title
/// config.
/// </summary>
public class TitleConditionType
{


    /// <summary>
    /// 达到等级
    /// </summary>
    [EditorEnum("达到等级")]
    public const int LevelUp = 1;
    /// <summary>
    /// 完成任务
    /// </summary>
    [EditorEnum("完成任务")]
    public const int CompeleteQuest = 2;
    /// <summary>
    /// 杀死玩家数
    /// </summary>
    [EditorEnum("杀死玩家数")]
    public const int KillPlayer = 3;
    /// <summary>
    /// 充值量
    /// </summary>
    [EditorEnum("元宝充值")]
    public const int HasAmount = 4;
    /// <summary>
    /// 拥有铜钱
    /// </summary>
    [EditorEnum("拥有铜钱")]
    public const int HasMoney = 5;
    /// <summary>
    /// 荣誉值
    /// </summary>
    [EditorEnum("拥有荣誉值")]
    public const int HasHonour = 6;
    /// <summary>
    /// 战斗力达至
    /// </summary>
    [EditorEnum("战斗力达到")]
    public const int FightValue = 7;


    /// <summary>
    /// 参加活动
    /// </summary>
    [EditorEnum("参加活动")]
    public const int JoinActivity = 8;

    /// <summary>
    /// 杀死NPC
    /// </summary>
    [EditorEnum("杀死NPC")]
    public const int KillNpc = 9;


    /// <summary>
    /// 迷宫寻宝
    /// </summary>
    [EditorEnum("迷宫寻宝")]
    public const int JoinMaze = 10;



    /// <summary>
    /// 蛮族入侵
    /// </summary>
    [EditorEnum("蛮族入侵")]
    public const int WorldBoss = 11;
    /// <summary>
    /// 千里走单骑
    /// </summary>
    [EditorEnum("千里走单骑")]
    public const int RidingAlone = 12;
    /// <summary>
    /// 守卫汉帝
    /// </summary>
    [EditorEnum("守卫汉帝")]
    public const int KingDefence = 13;
    /// <summary>
    /// 竞技场
    /// </summary>
    [EditorEnum("竞技场")]
    public const int OfflneArena = 14;
    /// <summary>
    ///  沙场点将
    /// </summary>
    [EditorEnum("沙场点将")]
    public const int OnlineArena = 15;
    /// <summary>
    /// 群英会
    /// </summary>
    [EditorEnum("群英会")]
    public const int EliteDungeon = 16;

    /// <summary>
    /// 藏宝图
    /// </summary>
    [EditorEnum("藏宝图")]
    public const int TreasureMap = 17;
    /// <summary>
    /// 战神塔
    /// </summary>
    [EditorEnum("战神塔")]
    public const int MarsTower = 18;
    /// <summary>
    /// 家族领地战
    /// </summary>
    [EditorEnum("帮会领地战战神称号")]
    public const int GroupTerritory = 19;
}

/// <summary>
/// 称号品质
/// </summary>
public class TitleQuality
{
    [EditorEnum("绿")]
    public const int Green = 0;
    [EditorEnum("蓝")]
    public const int Blue = 1;
    [EditorEnum("紫")]
    public const int Pruple = 2;
    [EditorEnum("金")]
    public const int Glod = 3;
    [EditorEnum("特殊")]
    public const int Special = 4;
    public const int MAX_QUALITY = 5;
}
