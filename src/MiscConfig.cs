/*
 * Describes one miscellaneous configuration row: MiscID holds the row kind and p1–p13 hold its
 * values, eleven ints followed by two strings. Each static int below is one MiscID code, valued 2
 * to 25 with no repeats but not declared in numeric order. Its KeyDef attributes label each slot
 * that code uses, so a slot's meaning depends on the code.
 */
using UnityEngine;

public struct MiscConfig
{
    /// <summary>
    /// Row kind. Its FieldDef names MiscConfType and, unlike the parameter fields, passes true for
    /// both trailing flags.
    /// </summary>
    [FieldDef("对话功能", 100, "MiscConfType", true, true)]
    public short MiscID;
    #region
    /// <summary>
    /// Each parameter FieldDef here spells out its type name and passes false as a fourth argument.
    /// All eleven int slots share one label and width, so their meaning comes only from the KeyDef
    /// of the code in use.
    /// </summary>
    [FieldDef("参数", 60, "int", false)]
    public int p1;
    [FieldDef("参数", 60, "int", false)]
    public int p2;
    [FieldDef("参数", 60, "int", false)]
    public int p3;
    [FieldDef("参数", 60, "int", false)]
    public int p4;
    [FieldDef("参数", 60, "int", false)]
    public int p5;
    [FieldDef("参数", 60, "int", false)]
    public int p6;
    [FieldDef("参数", 60, "int", false)]
    public int p7;
    [FieldDef("参数", 60, "int", false)]
    public int p8;
    [FieldDef("参数", 60, "int", false)]
    public int p9;
    [FieldDef("参数", 60, "int", false)]
    public int p10;
    [FieldDef("参数", 60, "int", false)]
    public int p11;

    /// <summary>
    /// p12 and p13 are the only string slots; LITTLE_ASSISTANT keeps its name and summary here, and
    /// VIP keeps its privilege text in p13.
    /// </summary>
    [FieldDef("参数", 120, "string", false)]
    public string p12;
    [FieldDef("参数", 120, "string", false)]
    public string p13;
    #endregion

    #region parameters 参数

    /// <summary>
    /// Skill reset cost: an item id in p1 and its count in p2.
    /// </summary>
    [KeyDef("p1", "需要物品ID", "Item")]
    [KeyDef("p2", "物品数量", "int")]
    public static int SKILL_REPOINT = 3;

    [KeyDef("p1", "消耗的元宝数", "int")]
    public static int EQUIP_ENCHANCE_AMOUNT_COST = 4;

    /// <summary>
    /// Random level-up odds. Read by slot, p1 is the chance of +3 levels, p2 +2, p3 +1, p4 no
    /// change and p5 one level down, so outcomes run from best in p1 to worst in p5 even though the
    /// attributes start at p3.
    /// </summary>
    [KeyDef("p3", "加1级成功概率", "int")]
    [KeyDef("p4", "不加成功概率", "int")]
    [KeyDef("p5", "降一级成功概率", "int")]
    [KeyDef("p2", "加2级成功概率", "int")]
    [KeyDef("p1", "加3级成功概率", "int")]
    public static int EQUIP_RANDOM_LEVELUP_PER = 2;

    /// <summary>
    /// One row per VIP level in p1, with the growth needed in p2. p3–p11 are that level's
    /// privileges (attempt counts, discounts, reductions, instant sweep), and p13 is the
    /// description text.
    /// </summary>
    [KeyDef("p1", "vip等级", "int")]
    [KeyDef("p2", "需要成长值", "int")]
    [KeyDef("p3", "竞技场次数", "int")]
    [KeyDef("p4", "千里走单骑次数", "int")]
    [KeyDef("p5", "扫荡打折", "int")]
    [KeyDef("p6", "军令每天额外购买次数", "int")]
    [KeyDef("p7", "摇钱树额外次数", "int")]
    [KeyDef("p8", "神兵淬炼CD递减", "int")]
    [KeyDef("p9", "神兵加速消耗递减", "int")]
    [KeyDef("p10", "商城元宝打折", "int")]
    [KeyDef("p11", "扫荡立即结束", "int")]
    [KeyDef("p13", "特权说明", "string")]
    public static int VIP = 6;

    /// <summary>
    /// Assistant entry: category and type in p1–p2 and level in p3, then four output items at p4,
    /// p6, p8 and p10, each followed by its star count in the next slot.
    /// </summary>
    [KeyDef("p1", "助手分类", "AssistCategory")]
    [KeyDef("p2", "助手类型", "AssistType")]
    [KeyDef("p3", "等级", "int")]
    [KeyDef("p4", "产出1", "Item")]
    [KeyDef("p5", "星数", "int")]
    [KeyDef("p6", "产出2", "Item")]
    [KeyDef("p7", "星数", "int")]
    [KeyDef("p8", "产出3", "Item")]
    [KeyDef("p9", "星数", "int")]
    [KeyDef("p10", "产出4", "Item")]
    [KeyDef("p11", "星数", "int")]
    [KeyDef("p12", "名称", "string")]
    [KeyDef("p13", "摘要", "string")]
    public static int LITTLE_ASSISTANT = 5;
    //强化消耗
    [KeyDef("p1", "装备强化等级等级", "int")]
    [KeyDef("p2", "消耗铜钱", "int")]
    [KeyDef("p3", "消耗元宝", "int")]
    [KeyDef("p4", "消耗物品ID", "int")]
    [KeyDef("p5", "消耗物品数量", "int")]
    [KeyDef("p6", "1点成功概率", "int")]
    [KeyDef("p7", "2点成功概率", "int")]
    public static int EQUIP_ENCHANCE_COST = 7;

    /// <summary>
    /// Quiz reward by player level: p2 is base experience and p3 base copper. BOAT_ARROW and the
    /// later level rewards swap these, putting copper in p2 and experience in p3.
    /// </summary>
    [KeyDef("p1", "答题玩家等级", "int")]
    [KeyDef("p2", "等级基准经验", "int")]
    [KeyDef("p3", "等级基准铜钱", "int")]
    public static int QUESTION_AWARD = 8;

    /// <summary>
    /// Gift bag by player level in p1, then six item id/count pairs from p2 to p13, with item n in
    /// p(2n) and its count in p(2n+1); for example, the third item is p6 with its count in p7.
    /// </summary>
    [KeyDef("p1", "玩家等级", "int")]
    [KeyDef("p2", "道具id1", "Item")]
    [KeyDef("p3", "数量", "int")]
    [KeyDef("p4", "道具id2", "Item")]
    [KeyDef("p5", "数量", "int")]
    [KeyDef("p6", "道具id3", "Item")]
    [KeyDef("p7", "数量", "int")]
    [KeyDef("p8", "道具id4", "Item")]
    [KeyDef("p9", "数量", "int")]
    [KeyDef("p10", "道具id5", "Item")]
    [KeyDef("p11", "数量", "int")]
    [KeyDef("p12", "道具id6", "Item")]
    [KeyDef("p13", "数量", "int")]
    public static int LEVEL_GIFTBAG = 9;

    [KeyDef("p1", "借箭玩家等级", "int")]
    [KeyDef("p2", "等级基准铜钱", "int")]
    [KeyDef("p3", "等级基准经验", "int")]
    public static int BOAT_ARROW = 10;


    /// <summary>
    /// Same first three slots as BOAT_ARROW, with base honour added in p4.
    /// </summary>
    [KeyDef("p1", "粮草玩家等级", "int")]
    [KeyDef("p2", "等级基准铜钱", "int")]
    [KeyDef("p3", "等级基准经验", "int")]
    [KeyDef("p4", "等级基准荣誉", "int")]
    public static int PROVENDER = 11;

    /// <summary>
    /// p1 player level and p2 tree level, whose labels tell planners not to edit them, then honour,
    /// experience, copper and one item id/count pair in p3–p7.
    /// </summary>
    [KeyDef("p1", "pl等级,策划勿改", "int")]
    [KeyDef("p2", "神树等级,策划勿改", "int")]
    [KeyDef("p3", "荣誉奖励", "int")]
    [KeyDef("p4", "经验奖励", "int")]
    [KeyDef("p5", "铜钱奖励", "int")]
    [KeyDef("p6", "物品奖励ID", "int")]
    [KeyDef("p7", "物品奖励数量", "int")]
    public static int GROUP_TREE = 12;

    /// <summary>
    /// Level, copper, experience and honour in p1–p4, then four item id/count pairs in p5–p12.
    /// </summary>
    [KeyDef("p1", "帮会领地战玩家等级", "int")]
    [KeyDef("p2", "等级基准铜钱", "int")]
    [KeyDef("p3", "等级基准经验", "int")]
    [KeyDef("p4", "等级基准荣誉", "int")]
    [KeyDef("p5", "物品奖励ID", "int")]
    [KeyDef("p6", "物品奖励数量", "int")]
    [KeyDef("p7", "物品奖励ID", "int")]
    [KeyDef("p8", "物品奖励数量", "int")]
    [KeyDef("p9", "物品奖励ID", "int")]
    [KeyDef("p10", "物品奖励数量", "int")]
    [KeyDef("p11", "物品奖励ID", "int")]
    [KeyDef("p12", "物品奖励数量", "int")]
    public static int GROUP_TERRITORY = 13;

    /// <summary>
    /// Thirteen stats in a fixed order: max HP, attack, defence, hit, dodge, crit, crit resist,
    /// then wind, water and fire attack, and wind, water and fire defence.
    /// </summary>
    [KeyDef("p1", "生命值上限", "int")]
    [KeyDef("p2", "攻击", "int")]
    [KeyDef("p3", "防御", "int")]
    [KeyDef("p4", "命中值", "int")]
    [KeyDef("p5", "闪避值", "int")]
    [KeyDef("p6", "暴击值", "int")]
    [KeyDef("p7", "免暴值", "int")]
    [KeyDef("p8", "风系攻击", "int")]
    [KeyDef("p9", "水系攻击", "int")]
    [KeyDef("p10", "火系攻击", "int")]
    [KeyDef("p11", "风系防御", "int")]
    [KeyDef("p12", "水系防御", "int")]
    [KeyDef("p13", "火系防御", "int")]
    public static int HORSE_ADVANCE_PROPERTY = 14;


    /// <summary>
    /// Same thirteen-stat order as HORSE_ADVANCE_PROPERTY, labelled as parameters.
    /// </summary>
    [KeyDef("p1", "生命值上限参数", "int")]
    [KeyDef("p2", "攻击参数", "int")]
    [KeyDef("p3", "防御参数", "int")]
    [KeyDef("p4", "命中值参数", "int")]
    [KeyDef("p5", "闪避值参数", "int")]
    [KeyDef("p6", "暴击值参数", "int")]
    [KeyDef("p7", "免暴值参数", "int")]
    [KeyDef("p8", "风系攻击参数", "int")]
    [KeyDef("p9", "水系攻击参数", "int")]
    [KeyDef("p10", "火系攻击参数", "int")]
    [KeyDef("p11", "风系防御参数", "int")]
    [KeyDef("p12", "水系防御参数", "int")]
    [KeyDef("p13", "火系防御参数", "int")]
    public static int HORSE_EQUIP_PARAM = 15;

    /// <summary>
    /// Level, copper, experience and honour in p1–p4, then three item id/count pairs in p5–p10.
    /// </summary>
    [KeyDef("p1", "群雄逐鹿玩家等级", "int")]
    [KeyDef("p2", "等级基准铜钱", "int")]
    [KeyDef("p3", "等级基准经验", "int")]
    [KeyDef("p4", "等级基准荣誉", "int")]
    [KeyDef("p5", "物品奖励ID", "int")]
    [KeyDef("p6", "物品奖励数量", "int")]
    [KeyDef("p7", "物品奖励ID", "int")]
    [KeyDef("p8", "物品奖励数量", "int")]
    [KeyDef("p9", "物品奖励ID", "int")]
    [KeyDef("p10", "物品奖励数量", "int")]
    public static int WARLORDS_FINAL_AWARD = 16;

    [KeyDef("p1", "御前比武玩家等级", "int")]
    [KeyDef("p2", "等级基准铜钱", "int")]
    [KeyDef("p3", "等级基准经验", "int")]
    [KeyDef("p4", "等级基准荣誉", "int")]
    public static int IMPERIAL_CONTEST_AWARD = 17;


    /// <summary>
    /// Wing advancement uses the HORSE_ADVANCE_PROPERTY stat order, and so does WING_STAR_PROPERTY.
    /// </summary>
    [KeyDef("p1", "生命值上限", "int")]
    [KeyDef("p2", "攻击", "int")]
    [KeyDef("p3", "防御", "int")]
    [KeyDef("p4", "命中值", "int")]
    [KeyDef("p5", "闪避值", "int")]
    [KeyDef("p6", "暴击值", "int")]
    [KeyDef("p7", "免暴值", "int")]
    [KeyDef("p8", "风系攻击", "int")]
    [KeyDef("p9", "水系攻击", "int")]
    [KeyDef("p10", "火系攻击", "int")]
    [KeyDef("p11", "风系防御", "int")]
    [KeyDef("p12", "水系防御", "int")]
    [KeyDef("p13", "火系防御", "int")]
    public static int WING_ADVANCE_PROPERTY = 18;


    [KeyDef("p1", "生命值上限", "int")]
    [KeyDef("p2", "攻击", "int")]
    [KeyDef("p3", "防御", "int")]
    [KeyDef("p4", "命中值", "int")]
    [KeyDef("p5", "闪避值", "int")]
    [KeyDef("p6", "暴击值", "int")]
    [KeyDef("p7", "免暴值", "int")]
    [KeyDef("p8", "风系攻击", "int")]
    [KeyDef("p9", "水系攻击", "int")]
    [KeyDef("p10", "火系攻击", "int")]
    [KeyDef("p11", "风系防御", "int")]
    [KeyDef("p12", "水系防御", "int")]
    [KeyDef("p13", "火系防御", "int")]
    public static int WING_STAR_PROPERTY = 19;


    /// <summary>
    /// Stone level in p1 and upgrade cost in p2–p5 (copper, yuanbao, item id, count). The refund is
    /// in p6–p13: copper, yuanbao, then three item id/count pairs.
    /// </summary>
    [KeyDef("p1", "魂石等级", "int")]
    [KeyDef("p2", "消耗铜钱", "int")]
    [KeyDef("p3", "消耗元宝", "int")]
    [KeyDef("p4", "消耗物品ID", "int")]
    [KeyDef("p5", "消耗物品数量", "int")]
    [KeyDef("p6", "返还消耗铜钱", "int")]
    [KeyDef("p7", "返还消耗元宝", "int")]
    [KeyDef("p8", "返还消耗物品ID", "int")]
    [KeyDef("p9", "返还消耗物品数量", "int")]
    [KeyDef("p10", "返还消耗物品ID", "int")]
    [KeyDef("p11", "返还消耗物品数量", "int")]
    [KeyDef("p12", "返还消耗物品ID", "int")]
    [KeyDef("p13", "返还消耗物品数量", "int")]
    public static int SOULSTONE_UPGRADE_COST = 20;

    /// <summary>
    /// Level, base copper, experience, honour and reputation in p1–p5. The next four award codes
    /// share this five-slot layout.
    /// </summary>
    [KeyDef("p1", "国战玩家等级", "int")]
    [KeyDef("p2", "等级基准铜钱", "int")]
    [KeyDef("p3", "等级基准经验", "int")]
    [KeyDef("p4", "等级基准荣誉", "int")]
    [KeyDef("p5", "等级基准声望", "int")]
    public static int Country_War_Rank_AWARD = 21;

    [KeyDef("p1", "国战玩家等级", "int")]
    [KeyDef("p2", "等级基准铜钱", "int")]
    [KeyDef("p3", "等级基准经验", "int")]
    [KeyDef("p4", "等级基准荣誉", "int")]
    [KeyDef("p5", "等级基准声望", "int")]
    public static int Country_War_OP_AWARD = 22;

    [KeyDef("p1", "玩家等级", "int")]
    [KeyDef("p2", "等级基准铜钱", "int")]
    [KeyDef("p3", "等级基准经验", "int")]
    [KeyDef("p4", "等级基准荣誉", "int")]
    [KeyDef("p5", "等级基准声望", "int")]
    public static int CROSS_1V1_AWARD = 23;


    [KeyDef("p1", "玩家等级", "int")]
    [KeyDef("p2", "等级基准铜钱", "int")]
    [KeyDef("p3", "等级基准经验", "int")]
    [KeyDef("p4", "等级基准荣誉", "int")]
    [KeyDef("p5", "等级基准声望", "int")]
    public static int CROSS_3V3_AWARD = 24;


    [KeyDef("p1", "混战玩家等级", "int")]
    [KeyDef("p2", "等级基准铜钱", "int")]
    [KeyDef("p3", "等级基准经验", "int")]
    [KeyDef("p4", "等级基准荣誉", "int")]
    [KeyDef("p5", "等级基准声望", "int")]
    public static int Country_Melee_AWARD = 25;

    #endregion
}
