/*
 * Describes one reward row: FuncID holds the reward kind, Min and Max are labelled as the
 * condition's lowest and highest value, and p1 and p2 are its parameters. Each static int below is
 * one reward code (1 to 4), and its KeyDefs label the slots it uses.
 */
using UnityEngine;

/// <summary>
/// 奖励，包括副本／活动等奖励奖励
/// </summary>
public struct AwardCfg
{
    [FieldDef("奖励功能ID", 100, "AwardFunType", true, true)]
    public short FuncID;
    /// <summary>
    /// Min and Max are plain ints; no KeyDef below refers to them, only to p1 and p2.
    /// </summary>
    [FieldDef("条件最小值", 100)]
    public int Min;
    [FieldDef("条件最大值", 100)]
    public int Max;
    [FieldDef("参数1", 100)]
    public int p1;
    [FieldDef("参数2", 100)]
    public int p2;

    #region parameters 参数
    /// <summary>
    /// 给予道具
    /// p1=道具ID，p2=数量
    /// </summary>
    [KeyDef("p1", "道具", "Item")]
    [KeyDef("p2", "数量", "int")]
    public static int AddItem = 1;
    /// <summary>
    /// 自动领取任务
    /// </summary>
    [KeyDef("p1", "任务", "Quest")]
    public static int AutoTask = 2;

    /// <summary>
    /// 给予道具(随机)
    /// p1=道具ID，p2=数量
    /// </summary>
    [KeyDef("p1", "道具(随机)", "Item")]
    [KeyDef("p2", "数量", "int")]
    public static int AddItemOr = 3;

    /// <summary>
    /// 给予道具(随机个数)
    /// </summary>
    [KeyDef("p1", "随机个数", "int")]
    public static int AddItemOrSetting = 4;
    #endregion
}
