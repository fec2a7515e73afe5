/*
 * Describes one achievement condition row: item holds the condition kind as an int and p1–p9 hold
 * its parameters. Each static int below is one condition code, valued 1 to 19 with no repeats. Its
 * KeyDef attributes name the p-slots that condition uses and label them. Codes are not declared in
 * numeric order: Honour (19) sits between FightValue (9) and SkyBook (10), so look a code up by
 * value rather than by position.
 */
using UnityEngine;

/// <summary>
/// 成就
/// </summary>
public struct AchieveConditionConfig
{
    /// <summary>
    /// Condition kind. Its FieldDef gives the type name AchieveConditionType and two true flags,
    /// while the parameter fields below pass only a label and a number.
    /// </summary>
    [FieldDef("成就达成条件", 120, "AchieveConditionType", true, true)]
    public int item;

    /// <summary>
    /// The same slot means different things per code, so read it through that code's KeyDef. For
    /// example, p1 is an activity id for JoinActivity and KillPlayer, a dungeon id for
    /// CompleteDungeon, a ranking category for Ranking, a level for LevelUp and an amount for
    /// Amount, Money, FightValue and Honour.
    /// </summary>
    [FieldDef("参数1", 100)]
    public int p1;
    [FieldDef("参数2", 60)]
    public int p2;
    [FieldDef("参数3", 60)]
    public int p3;
    /// <summary>
    /// p4 is named only by Ranking (difficulty), Equip (grade), Stars and SoulDeploy.
    /// </summary>
    [FieldDef("参数4", 60)]
    public int p4;
    /// <summary>
    /// p5 is named only by Stars (star slot 5 level) and SoulDeploy (position 5 level).
    /// </summary>
    [FieldDef("参数5", 100)]
    public int p5;
    /// <summary>
    /// p6 and p7 are named only by SoulDeploy, for position 6 and 7 levels.
    /// </summary>
    [FieldDef("参数6", 60)]
    public int p6;
    [FieldDef("参数7", 60)]
    public int p7;
    [FieldDef("参数8", 60)]
    public int p8;
    [FieldDef("参数9", 100)]
    public int p9;

    /// <summary>
    /// 参加活动
    /// </summary>
    [KeyDef("p1", "活动id", "int")]
    [KeyDef("p2", "参加次数", "int")]
    [KeyDef("p3", "参加结果", "int")]
    public static int JoinActivity = 1;

    /// <summary>
    /// 完成副本
    /// </summary>
    [KeyDef("p1", "副本id", "int")]
    [KeyDef("p2", "完成次数", "int")]
    public static int CompleteDungeon = 2;
    /// <summary>
    /// 排名
    /// </summary>
    [KeyDef("p1", "排名类别", "int")]
    [KeyDef("p2", "名次上限", "int")]
    [KeyDef("p3", "名次下限", "int")]
    [KeyDef("p4", "难度", "int")]
    public static int Ranking = 3;

    /// <summary>
    /// 等级达成
    /// </summary>
    [KeyDef("p1", "等级", "int")]
    public static int LevelUp = 4;
    /// <summary>
    /// 累计登陆
    /// </summary>
    [KeyDef("p1", "天数", "int")]
    public static int LoginContinue = 5;
    /// <summary>
    /// 杀人
    /// </summary>
    [KeyDef("p1", "活动id", "int")]
    [KeyDef("p2", "数量", "int")]
    public static int KillPlayer = 6;
    /// <summary>
    /// 资产
    /// </summary>
    [KeyDef("p1", "数量", "int")]
    public static int Amount = 7;
    /// <summary>
    /// 铜钱
    /// </summary>
    [KeyDef("p1", "数量", "int")]
    public static int Money = 8;
    /// <summary>
    /// 战斗力
    /// </summary>
    [KeyDef("p1", "数量", "int")]
    public static int FightValue = 9;
    /// <summary>
    /// 荣誉
    /// </summary>
    [KeyDef("p1", "数量", "int")]
    public static int Honour = 19;
    /// <summary>
    /// 天书
    /// </summary>
    [KeyDef("p1", "数量", "int")]
    [KeyDef("p2", "品质", "int")]
    [KeyDef("p3", "等级", "int")]
    public static int SkyBook = 10;
    /// <summary>
    /// 装备
    /// </summary>
    [KeyDef("p1", "等级", "int")]
    [KeyDef("p2", "品质", "int")]
    [KeyDef("p3", "数量", "int")]
    [KeyDef("p4", "品阶", "int")]
    public static int Equip = 11;
    /// <summary>
    /// 神兵
    /// </summary>
    [KeyDef("p1", "阶数", "int")]
    public static int GodWeapon = 12;
    /// <summary>
    /// 魂石
    /// </summary>
    [KeyDef("p1", "数量", "int")]
    [KeyDef("p2", "等级", "int")]
    public static int SoulStone = 13;
    /// <summary>
    /// 星位
    /// </summary>
    [KeyDef("p1", "星位1等级", "int")]
    [KeyDef("p2", "星位2等级", "int")]
    [KeyDef("p3", "星位3等级", "int")]
    [KeyDef("p4", "星位4等级", "int")]
    [KeyDef("p5", "星位5等级", "int")]
    public static int Stars = 14;
    /// <summary>
    /// 翅膀
    /// </summary>
    [KeyDef("p1", "品阶", "int")]
    [KeyDef("p2", "级数", "int")]
    public static int Wing = 15;
    /// <summary>
    /// 符文
    /// </summary>
    [KeyDef("p1", "星级", "int")]
    [KeyDef("p2", "等级", "int")]
    [KeyDef("p3", "数量", "int")]
    public static int Soul = 16;
    /// <summary>
    /// 坐骑
    /// </summary>
    [KeyDef("p1", "阶数", "int")]
    [KeyDef("p2", "装备等级", "int")]
    [KeyDef("p3", "装备数量", "int")]
    public static int Horse = 17;
    /// <summary>
    /// 符文部署
    /// </summary>
    [KeyDef("p1", "位置1等级", "int")]
    [KeyDef("p2", "位置2等级", "int")]
    [KeyDef("p3", "位置3等级", "int")]
    [KeyDef("p4", "位置4等级", "int")]
    [KeyDef("p5", "位置5等级", "int")]
    [KeyDef("p6", "位置6等级", "int")]
    [KeyDef("p7", "位置7等级", "int")]
    public static int SoulDeploy = 18;
}
