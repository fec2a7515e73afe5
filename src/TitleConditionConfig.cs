using UnityEngine;

/// <summary>
/// One title requirement; Condtion selects the meaning of p1..p3, and every code below uses p1
/// only.
/// </summary>
public struct TitleConditionConfig
{
  
    /// <summary>
    /// Declared as int, unlike the short code fields in the other tables.
    /// </summary>
    [FieldDef("称号达成条件", 120, "TitleConditionType", true, true)]
    public int Condtion;

    [FieldDef("参数1", 100)]
    public int p1;

    [FieldDef("参数2", 60)]
    public int p2;
    [FieldDef("参数3", 60)]
    public int p3;
    
    /// <summary>
    /// 等级达成
    /// p1=等级
    /// </summary>
    [KeyDef("p1", "等级", "int")]
    public static int LevelUp = 1;
    /// <summary>
    /// 完成任务
    /// p1=任务ID
    /// </summary>
    [KeyDef("p1", "任务ID", "int")]
    public static int CompeleteQuest = 2;
    /// <summary>
    /// 累计杀人
    /// p1=杀人数量
    /// </summary>
    [KeyDef("p1", "杀人数量", "int")]
    public static int KillPlayer = 3;

    /// <summary>
    /// 元宝资产
    /// p1=元宝数目
    /// </summary>
    [KeyDef("p1", "元宝数量", "int")]
    public static int HasAmount = 4;

    /// <summary>
    /// 铜钱资产
    /// p1=铜钱数目
    /// </summary>
    [KeyDef("p1", "铜钱数量", "int")]
    public static int HasMoney = 5;

    /// <summary>
    /// 荣誉达到
    /// p1=荣誉数目
    /// </summary>
    [KeyDef("p1", "达到值", "int")]
    public static int HasHonour = 6;

    /// <summary>
    /// 战斗力达到
    /// p1=战斗力数目
    /// </summary>
    [KeyDef("p1", "达到值", "int")]
    public static int FightValue = 7;

    /// <summary>
    /// 参加活动次数
    /// p1=参加次数
    /// </summary>
    [KeyDef("p1", "参加次数", "int")]
    public static int JoinActivity = 8;

    /// <summary>
    /// 累计杀怪数量
    /// p1=杀怪数量
    /// </summary>
    [KeyDef("p1", "杀怪数量", "int")]
    public static int KillNpc = 9;

    /// <summary>
    /// 寻宝次数
    /// p1=寻宝次数
    /// </summary>
    [KeyDef("p1", "寻宝次数", "int")]
    public static int JoinMaze = 10;

    /// <summary>
    /// 在世界boss达到多少名
    /// p1=达到名次
    /// </summary>
    [KeyDef("p1", "达到名次", "int")]
    public static int WorldBoss = 11;

    /// <summary>
    /// 千里走单骑达到层数
    /// p1=达到层数
    /// </summary>
    [KeyDef("p1", "达到层数", "int")]
    public static int RidingAlone = 12;

    /// <summary>
    /// 在王者防御达到轮数
    /// p1=坚持轮数
    /// </summary>
    [KeyDef("p1", "坚持轮数", "int")]
    public static int KingDefence = 13;

    /// <summary>
    /// 达到竞技场排名
    /// p1=达到名次
    /// </summary>
    [KeyDef("p1", "达到名次", "int")]
    public static int OfflneArena = 14;
    /// <summary>
    /// 竞技场胜利场数
    /// p1=胜利场数
    /// </summary>
    [KeyDef("p1", "胜利场数", "int")]
    public static int OnlineArena = 15;

    /// <summary>
    /// 通关精英副本
    /// p1=副本ID
    /// </summary>
    [KeyDef("p1", "副本ID", "int")]
    public static int EliteDungeon = 16;
    /// <summary>
    /// 藏宝图挖掘次数
    /// p1=挖掘次数
    /// </summary>
    [KeyDef("p1", "挖掘次数", "int")]
    public static int TreasureMap = 17;

    /// <summary>
    /// 通关试炼之塔达到层数
    /// p1=达到层数
    /// </summary>
    [KeyDef("p1", "通关层数", "int")]
    public static int MarsTower = 18;

    /// <summary>
    /// 领地战战绩排名
    /// p1=战绩排名
    /// </summary>
    [KeyDef("p1", "战绩排名", "int")]
    public static int GroupTerritory = 19;
}
