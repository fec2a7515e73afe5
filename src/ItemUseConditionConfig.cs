/*
 * Describes one item-use condition: cond holds the condition kind and p1–p4 its parameters. Each
 * static int below is one condition code (1 to 6), and its KeyDefs label each slot it uses.
 */
using UnityEngine;

public struct ItemUseConditionConfig
{
    [FieldDef("条件", 100, "ItemUseCondition", true, true)]
    public short cond;
    [FieldDef("参数1", 100)]
    public int p1;
    [FieldDef("参数2", 100)]
    public int p2;
    [FieldDef("参数3", 100)]
    public int p3;
    /// <summary>
    /// Storage stays int for every slot even where a KeyDef names Map, short or bool. AREA uses all
    /// four slots as map, X, Y and radius, and HOLE_POSITION uses them as four bool slot flags.
    /// </summary>
    [FieldDef("参数4", 100)]
    public int p4;
    #region parameters 参数
    /// <summary>
    /// 区域
    /// p1=地图ID,p2=X,p3=Y,p4=半径
    /// </summary>
    [KeyDef("p1", "地图", "Map")]
    [KeyDef("p2", "X", "short")]
    [KeyDef("p3", "Y", "short")]
    [KeyDef("p4", "半径", "short")]
    public static int AREA = 1;
    /// <summary>
    /// 需要背包空的数量
    /// p1=数量
    /// </summary>
    [KeyDef("p1", "需要空格数量", "short")]
    public static int BAG_HAS_SPACE=2;

    /// <summary>
    /// 地图类型
    /// p1=地图类型
    /// </summary>
    [KeyDef("p1", "地图类型", "MapType")]
    public static int MAP_TYPE = 3;

    /// <summary>
    /// 需要经验
    /// </summary>
    [KeyDef("p1", "经验", "int")]
    public static int NEED_EXP = 4;

    /// <summary>
    /// 道具需求
    /// </summary>
    [KeyDef("p1", "道具", "Item")]
    [KeyDef("p2", "数量", "int")]
    public static int NEED_ITEM = 5;

    /// <summary>
    /// 需要道具格中开启的孔
    /// </summary>
    [KeyDef("p1", "槽位1", "bool")]
    [KeyDef("p2", "槽位2", "bool")]
    [KeyDef("p3", "槽位3", "bool")]
    [KeyDef("p4", "槽位4", "bool")]
    public static int HOLE_POSITION= 6;
    #endregion

}
