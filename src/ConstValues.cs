/// <summary>
/// Spawn and revive point kinds placed on maps. The values 1..20 run without gaps, and each mode's
/// camp points are numbered in order. BORD_RELIVE_0..2 are 3..5, so camp n of the border map is
/// BORD_RELIVE_0 + n, for example camp 2 gives 5. The paired arena, Warlords and group-territory
/// points follow the same base-plus-index pattern.
/// </summary>
public class MapPosType
{

    /// <summary>
    /// 默认复活点
    /// </summary>
    [EditorEnum("默认复活点")]
    public const int DEFAULT_RELIVE = 1;
    /// <summary>
    /// 默认出生点
    /// </summary>
    [EditorEnum("默认出生点")]
    public const int INIT_POS = 2;
    /// <summary>
    /// 边境-阵营0复活点
    /// </summary>
    [EditorEnum("边境-阵营0复活点")]
    public const int BORD_RELIVE_0 = 3;
    /// <summary>
    /// 边境-阵营1复活点
    /// </summary>
    [EditorEnum("边境-阵营1复活点")]
    public const int BORD_RELIVE_1 = 4;
    /// <summary>
    /// 边境-阵营2复活点
    /// </summary>
    [EditorEnum("边境-阵营2复活点")]
    public const int BORD_RELIVE_2 = 5;
    /// <summary>
    /// 竞技场-出生点0
    /// </summary>
    [EditorEnum("竞技场-出生点0")]
    public const int ARENA_INIT_POS_0 = 6;
    /// <summary>
    /// 竞技场-出生点1
    /// </summary>
    [EditorEnum("竞技场-出生点1")]
    public const int ARENA_INIT_POS_1 = 7;
    /// <summary>
    /// 群雄逐鹿-董卓势力，出生点0
    /// </summary>
    [EditorEnum("群雄逐鹿-董卓势力，出生点0")]
    public const int Warlorads_INIT_POS_0 = 8;
    /// <summary>
    /// 群雄逐鹿-诸侯势力，出生点1
    /// </summary>
    [EditorEnum("群雄逐鹿-诸侯势力，出生点1")]
    public const int Warlorads_INIT_POS_1 = 9;
    /// <summary>
    /// 群雄逐鹿-董卓势力，复活点0
    /// </summary>
    [EditorEnum("群雄逐鹿-董卓势力，复活点0")]
    public const int Warlorads_RELIVE_POS_0 = 10;
    /// <summary>
    /// 群雄逐鹿-诸侯势力，复活点1
    /// </summary>
    [EditorEnum("群雄逐鹿-诸侯势力，复活点1")]
    public const int Warlorads_RELIVE_POS_1 = 11;
    /// <summary>
    /// 帮会领地战-准备点0
    /// </summary>
    [EditorEnum("帮会领地战-准备点0")]
    public const int GroupTerritory_INIT_POS_0 = 12;
    /// <summary>
    /// 帮会领地战-准备点1
    /// </summary>
    [EditorEnum("帮会领地战-准备点1")]
    public const int GroupTerritory_INIT_POS_1 = 13;
    /// <summary>
    /// 帮会领地战-准备点2
    /// </summary>
    [EditorEnum("帮会领地战-准备点2")]
    public const int GroupTerritory_INIT_POS_2 = 14;
    /// <summary>
    /// 帮会领地战-准备点3
    /// </summary>
    [EditorEnum("帮会领地战-准备点3")]
    public const int GroupTerritory_INIT_POS_3 = 15;
    /// <summary>
    /// 国战-出生点/复活点(左)
    /// </summary>
    [EditorEnum("国战-出生点/复活点(左)")]
    public const int CountryWar_INIT_POS_Left = 16;
    /// <summary>
    /// 国战-出生点/复活点(右)
    /// </summary>
    [EditorEnum("国战-出生点/复活点(右)")]
    public const int CountryWar_INIT_POS_Right = 17;
    /// <summary>
    /// 混战-(蜀国)出生点/复活点
    /// </summary>
    [EditorEnum("混战-(蜀国)出生点/复活点")]
    public const int CountryMelee_Camp0_INIT_POS = 18;
    /// <summary>
    /// 混战-(魏国)出生点/复活点
    /// </summary>
    [EditorEnum("混战-(魏国)出生点/复活点")]
    public const int CountryMelee_Camp1_INIT_POS = 19;
    /// <summary>
    /// 混战-(吴国)出生点/复活点
    /// </summary>
    [EditorEnum("混战-(吴国)出生点/复活点")]
    public const int CountryMelee_Camp2_INIT_POS = 20;
}
/// <summary>
/// Arena match outcome codes. The values match BattlefieldResult one for one (1 win, 2 fail, 3
/// draw), so code that compares across the two stays correct only while both tables keep these
/// numbers.
/// </summary>
public class ArenaResult
{

    public const int WIN = 1;

    public const int FAIL = 2;

    public const int DRAW = 3;
}
/// <summary>
/// Battlefield outcome codes, kept numerically equal to ArenaResult. 0 is not a result in either
/// table.
/// </summary>
public class BattlefieldResult
{

    public const int WIN = 1;

    public const int FAIL = 2;

    public const int DRAW = 3;
}

public class BuffProcessType
{

    /// <summary>
    /// Sits outside the editor list because it has no EditorEnum label. Its value of -2 cannot
    /// collide with the process kinds, which start at 0.
    /// </summary>
    public const int INVALID_TICK = -2;

    /// <summary>
    /// 一直作用
    /// </summary>
    [EditorEnum("一直作用")]
    public const int HOLD = 0;
    /// <summary>
    /// 定时生效
    /// </summary>
    [EditorEnum("定时生效")]
    public const int TICK = 1;
    /// <summary>
    /// 使用技能时
    /// </summary>
    [EditorEnum("使用技能时")]
    public const int USE_SKILL = 2;
    /// <summary>
    /// 被伤害时
    /// </summary>
    [EditorEnum("被伤害时")]
    public const int BE_DAMAGE = 3;
}

/// <summary>
/// NONE (0) means the buff applies no control state. VERTIGO, PALSY and WRAP line up in order with
/// HoldEffectType's resistance entries 48, 49 and 50, so the control kind plus 47 gives its
/// resistance effect, for example WRAP 3 + 47 = 50.
/// </summary>
public class BuffPropertyType
{

    /// <summary>
    /// 无
    /// </summary>
    [EditorEnum("无")]
    public const int NONE = 0;
    /// <summary>
    /// 眩晕
    /// </summary>
    [EditorEnum("眩晕")]
    public const int VERTIGO = 1;
    /// <summary>
    /// 麻痹
    /// </summary>
    [EditorEnum("麻痹")]
    public const int PALSY = 2;
    /// <summary>
    /// 缠绕
    /// </summary>
    [EditorEnum("缠绕")]
    public const int WRAP = 3;
}
public class MiscAttributeType
{

    // 显示装备
    [EditorEnum("显示装备")]
    public const int SHOW_EQUIP = 1;
    // 显示时装
    [EditorEnum("显示时装")]
    public const int SHOW_AVATAR = 2;
    // 显示名将
    [EditorEnum("显示名将")]
    public const int SHOW_HERO = 3;
}
/// <summary>
/// 杂项配置类型
/// </summary>
public class MiscConfType
{

    /// <summary>
    /// 无效配置配置
    /// </summary>
    [EditorEnum("无效配置配置")]
    public const int DEFAULR = 0;
    /// <summary>
    /// 随机等级提升概率
    /// </summary>
    [EditorEnum("随机等级提升概率")]
    public const int EQUIP_RANDOM_LEVELUP_PER = 2;
    /// <summary>
    /// 洗点配置
    /// </summary>
    [EditorEnum("洗点配置")]
    public const int SKILL_REPOINT = 3;
    /// <summary>
    /// 强化消耗元宝配置
    /// </summary>
    [EditorEnum("强化消耗元宝配置")]
    public const int EQUIP_ENCHANCE_AMOUNT_COST = 4;
    /// <summary>
    /// 小助手
    /// </summary>
    [EditorEnum("小助手")]
    public const int LITTLE_ASSISTANT = 5;
    /// <summary>
    /// vip数据
    /// </summary>
    [EditorEnum("vip数据")]
    public const int VIP = 6;
    /// <summary>
    /// 装备强化消耗
    /// </summary>
    [EditorEnum("装备强化消耗")]
    public const int EQUIP_ENCHANCE_COST = 7;
    /// <summary>
    /// 答题等级基准奖励
    /// </summary>
    [EditorEnum("答题等级基准奖励")]
    public const int QUESTION_AWARD = 8;
    /// <summary>
    /// 等级奖励礼包
    /// </summary>
    [EditorEnum("等级奖励礼包")]
    public const int LEVEL_GIFTBAG = 9;
    /// <summary>
    /// 草船借箭基准奖励
    /// </summary>
    [EditorEnum("草船借箭基准奖励")]
    public const int BOAT_ARROW = 10;
    /// <summary>
    /// 押运粮草基准奖励
    /// </summary>
    [EditorEnum("押运粮草基准奖励")]
    public const int PROVENDER = 11;
    /// <summary>
    /// 帮会神树奖励配置
    /// </summary>
    [EditorEnum("帮会神树奖励配置")]
    public const int GROUP_TREE = 12;
    /// <summary>
    /// 帮会领地战基准奖励
    /// </summary>
    [EditorEnum("帮会领地战基准奖励")]
    public const int GROUP_TERRITORY = 13;
    /// <summary>
    /// 坐骑进阶属性
    /// </summary>
    [EditorEnum("坐骑进阶属性")]
    public const int HORSE_ADVANCE_PROPERTY = 14;
    /// <summary>
    /// 坐骑装备升级参数
    /// </summary>
    [EditorEnum("坐骑装备升级参数")]
    public const int HORSE_EQUIP_PARAM = 15;
    /// <summary>
    /// 群雄逐鹿参与奖
    /// </summary>
    [EditorEnum("群雄逐鹿参与奖")]
    public const int WARLORDS_FINAL_AWARD = 16;
    /// <summary>
    /// 御前比武基准奖励
    /// </summary>
    [EditorEnum("御前比武基准奖励")]
    public const int IMPERIAL_CONTEST_AWARD = 17;
    /// <summary>
    /// 翅膀进阶属性
    /// </summary>
    [EditorEnum("翅膀进阶属性")]
    public const int WING_ADVANCE_PROPERTY = 18;
    /// <summary>
    /// 翅膀星级属性
    /// </summary>
    [EditorEnum("翅膀星级属性")]
    public const int WING_STAR_PROPERTY = 19;
    /// <summary>
    /// 魂石强化消耗
    /// </summary>
    [EditorEnum("魂石强化消耗")]
    public const int SOULSTONE_UPGRADE_COST = 20;
    /// <summary>
    /// 国战排名基准奖励
    /// </summary>
    [EditorEnum("国战排名基准奖励")]
    public const int Country_War_Rank_AWARD = 21;
    /// <summary>
    /// 国战官职基准奖励
    /// </summary>
    [EditorEnum("国战官职基准奖励")]
    public const int Country_War_OP_AWARD = 22;
    /// <summary>
    /// 跨服竞技场1v1基准奖励
    /// </summary>
    [EditorEnum("跨服竞技场1v1基准奖励")]
    public const int CROSS_1V1_AWARD = 23;
    /// <summary>
    /// 跨服竞技场3v3基准奖励
    /// </summary>
    [EditorEnum("跨服竞技场3v3基准奖励")]
    public const int CROSS_3V3_AWARD = 24;
    /// <summary>
    /// 混战基准奖励
    /// </summary>
    [EditorEnum("混战基准奖励")]
    public const int Country_Melee_AWARD = 25;
}

/// <summary>
/// Tab kinds for the holiday activity panel. 0 is the instructions tab, not an empty value.
/// </summary>
public class HolidayActivityPanelType
{

    /// <summary>
    /// 说明
    /// </summary>
    [EditorEnum("说明")]
    public const int Instructions = 0;
    /// <summary>
    /// 限时兑换物品
    /// </summary>
    [EditorEnum("限时兑换物品")]
    public const int TimeLimitExchangeItem = 1;
}

/// <summary>
/// Top-level groups of the helper guide. The numbering starts at 0, so 0 is a real category
/// (experience) and not "unset".
/// </summary>
public class AssistCategory
{

    /// <summary>
    /// 我要经验
    /// </summary>
    [EditorEnum("我要经验")]
    public const int LEVELUP = 0;
    /// <summary>
    /// 我要铜钱
    /// </summary>
    [EditorEnum("我要铜钱")]
    public const int MONEY = 1;
    /// <summary>
    /// 我要荣誉
    /// </summary>
    [EditorEnum("我要荣誉")]
    public const int HONOUR = 2;
    /// <summary>
    /// 我要变强
    /// </summary>
    [EditorEnum("我要变强")]
    public const int STRONGER = 3;
    /// <summary>
    /// 我要材料
    /// </summary>
    [EditorEnum("我要材料")]
    public const int MATERIL = 4;
    /// <summary>
    /// 我要声望
    /// </summary>
    [EditorEnum("我要声望")]
    public const int REPUTATION = 5;
}
/// <summary>
/// Helper-guide entry kinds. 0 is None. The labels of OfflineArena (6) and OnlineArena (7) are
/// swapped relative to their names, so go by the value and its label, not the name.
/// </summary>
public class AssistType
{

    /// <summary>
    /// 无
    /// </summary>
    [EditorEnum("无")]
    public const int None = 0;
    /// <summary>
    /// 剧情副本
    /// </summary>
    [EditorEnum("剧情副本")]
    public const int StroyDungeon = 1;
    /// <summary>
    /// 精英副本
    /// </summary>
    [EditorEnum("精英副本")]
    public const int EliteDungeon = 2;
    /// <summary>
    /// 千线走单骑
    /// </summary>
    [EditorEnum("千线走单骑")]
    public const int RidingAlone = 3;
    /// <summary>
    /// 守卫汉帝
    /// </summary>
    [EditorEnum("守卫汉帝")]
    public const int KingDefence = 4;
    /// <summary>
    /// 世界BOSS
    /// </summary>
    [EditorEnum("世界BOSS")]
    public const int WorldBoss = 5;
    /// <summary>
    /// 竞技场
    /// </summary>
    [EditorEnum("竞技场")]
    public const int OfflineArena = 6;
    /// <summary>
    /// 离线竞技场
    /// </summary>
    [EditorEnum("离线竞技场")]
    public const int OnlineArena = 7;
    /// <summary>
    /// 离线经验
    /// </summary>
    [EditorEnum("离线经验")]
    public const int OfflineExp = 8;
    /// <summary>
    /// 装备强化
    /// </summary>
    [EditorEnum("装备强化")]
    public const int EquipEnhance = 9;
    /// <summary>
    /// 装备锻造
    /// </summary>
    [EditorEnum("装备锻造")]
    public const int EquipQuality = 10;
    /// <summary>
    /// 装备洗炼
    /// </summary>
    [EditorEnum("装备洗炼")]
    public const int EquipRefine = 11;
    /// <summary>
    /// 战魂培养
    /// </summary>
    [EditorEnum("战魂培养")]
    public const int SoulTrain = 12;
    /// <summary>
    /// 占星
    /// </summary>
    [EditorEnum("占星")]
    public const int Star = 13;
    /// <summary>
    /// 技能升级
    /// </summary>
    [EditorEnum("技能升级")]
    public const int SkillLevelUp = 14;
    /// <summary>
    /// 迷宫寻宝
    /// </summary>
    [EditorEnum("迷宫寻宝")]
    public const int Maze = 15;
    /// <summary>
    /// 试炼之地
    /// </summary>
    [EditorEnum("试炼之地")]
    public const int Hang = 16;
    /// <summary>
    /// 答题
    /// </summary>
    [EditorEnum("答题")]
    public const int Question = 17;
    /// <summary>
    /// 血战长坂坡
    /// </summary>
    [EditorEnum("血战长坂坡")]
    public const int BloodyBattle = 18;
    /// <summary>
    /// 草船借箭
    /// </summary>
    [EditorEnum("草船借箭")]
    public const int BoatArrow = 19;
    /// <summary>
    /// Boss选择
    /// </summary>
    [EditorEnum("Boss选择")]
    public const int BossSelect = 20;
    /// <summary>
    /// 皇榜任务
    /// </summary>
    [EditorEnum("皇榜任务")]
    public const int EmperorTask = 21;
    /// <summary>
    /// 皇宫夺宝
    /// </summary>
    [EditorEnum("皇宫夺宝")]
    public const int PalaceTreasure = 22;
    /// <summary>
    /// 群雄逐鹿
    /// </summary>
    [EditorEnum("群雄逐鹿")]
    public const int Warlords = 23;
    /// <summary>
    /// 装备进阶
    /// </summary>
    [EditorEnum("装备进阶")]
    public const int EquipConvert = 24;
    /// <summary>
    /// 押运粮草
    /// </summary>
    [EditorEnum("押运粮草")]
    public const int Provender = 25;
    /// <summary>
    /// 天书
    /// </summary>
    [EditorEnum("天书")]
    public const int SkyBook = 26;
    /// <summary>
    /// 战神塔
    /// </summary>
    [EditorEnum("战神塔")]
    public const int MarsTower = 27;
    /// <summary>
    /// 御前比武
    /// </summary>
    [EditorEnum("御前比武")]
    public const int ImperialContest = 28;
    /// <summary>
    /// 坐骑培养
    /// </summary>
    [EditorEnum("坐骑培养")]
    public const int Horse = 29;
    /// <summary>
    /// 羽翼培养
    /// </summary>
    [EditorEnum("羽翼培养")]
    public const int Wing = 30;
    /// <summary>
    /// 御剑池
    /// </summary>
    [EditorEnum("御剑池")]
    public const int SwordPool = 31;
    /// <summary>
    /// 神兵淬炼
    /// </summary>
    [EditorEnum("神兵淬炼")]
    public const int GodWeapon = 32;
    /// <summary>
    /// 魂石升级
    /// </summary>
    [EditorEnum("魂石升级")]
    public const int GodWeaponStonLevelUp = 33;
    /// <summary>
    /// 国战
    /// </summary>
    [EditorEnum("国战")]
    public const int CountryWar = 34;
    /// <summary>
    /// 三国争霸
    /// </summary>
    [EditorEnum("三国争霸")]
    public const int CountryMelee = 35;
    /// <summary>
    /// 灵脉系统
    /// </summary>
    [EditorEnum("灵脉系统")]
    public const int SpiritualPulse = 36;
    /// <summary>
    /// 丹药服用
    /// </summary>
    [EditorEnum("丹药服用")]
    public const int MedicinesEated = 37;
    /// <summary>
    /// 华容道
    /// </summary>
    [EditorEnum("华容道")]
    public const int RoomEscape = 38;
}

/// <summary>
/// Currency codes. MONEY is 0, so a zero-filled field reads as the in-game coin, not as "no
/// currency".
/// </summary>
public class CurrencyType
{

    /// <summary>
    /// 游戏币
    /// </summary>
    [EditorEnum("游戏币")]
    public const int MONEY = 0;
    /// <summary>
    /// 元宝
    /// </summary>
    [EditorEnum("元宝")]
    public const int AMOUNT = 1;
    /// <summary>
    /// 荣誉
    /// </summary>
    [EditorEnum("荣誉")]
    public const int HONOUR = 2;
}
/// <summary>
/// 道具标志
/// </summary>
public class ItemFlagType
{

    /// <summary>
    /// 不可P2E贩卖
    /// </summary>
    [EditorEnum("不可P2E贩卖")]
    public const int ITEM_FLAG_CANNOT_P2ETRADE = 0x2;
    /// <summary>
    /// 不可P2P交易
    /// </summary>
    [EditorEnum("不可P2P交易")]
    public const int ITEM_FLAG_CANNOT_P2PTRADE = 0x4;
    /// <summary>
    /// 不可存仓
    /// </summary>
    [EditorEnum("不可存仓")]
    public const int ITEM_FLAG_CANNOT_STORE = 0x8;
    /// <summary>
    /// 获得时自动装备
    /// </summary>
    [EditorEnum("获得时自动装备")]
    public const int ITEM_FLAG_AUTO_EQUIP_WHEN_GET = 0x400;
}
/// <summary>
/// 道具动态属性标记
/// </summary>
public class ItemDynamicFlagType
{

    /// <summary>
    /// 是否有装备属性
    /// </summary>
    [EditorEnum("是否有装备属性")]
    public const int ITEM_FLAG_EQUIP_ATTR = 0x10000;
    /// <summary>
    /// 是否动态绑定
    /// </summary>
    [EditorEnum("是否动态绑定")]
    public const int ITEM_BIND = 0x20000;
    /// <summary>
    /// 是否有使用地点
    /// </summary>
    [EditorEnum("是否有使用地点")]
    public const int ITEM_FLAG_HAS_LOCAL = 0x80000;
    /// <summary>
    /// 是否是从商城购买
    /// </summary>
    [EditorEnum("是否是从商城购买")]
    public const int ITEM_IB = 0x100000;
}
/// <summary>
/// Condition kinds an item must meet before use. NONE (0) means the item can be used anywhere.
/// </summary>
public class ItemUseCondition
{

    /// <summary>
    /// 无条件
    /// </summary>
    [EditorEnum("无条件")]
    public const int NONE = 0;
    /// <summary>
    /// 特定位置
    /// </summary>
    [EditorEnum("特定位置")]
    public const int AREA = 1;
    /// <summary>
    /// 背包中有足够空格
    /// </summary>
    [EditorEnum("背包中有足够空格")]
    public const int BAG_HAS_SPACE = 2;
    /// <summary>
    /// 地图类型
    /// </summary>
    [EditorEnum("地图类型")]
    public const int MAP_TYPE = 3;
    /// <summary>
    /// 当前经验值大于
    /// </summary>
    [EditorEnum("当前经验值大于")]
    public const int NEED_EXP = 4;
    /// <summary>
    /// 需要道具
    /// </summary>
    [EditorEnum("需要道具")]
    public const int NEED_ITEM = 5;
    /// <summary>
    /// 对应槽位
    /// </summary>
    [EditorEnum("对应槽位")]
    public const int HOLE_POSITION = 6;
    /// <summary>
    /// 改名冷却时间
    /// </summary>
    [EditorEnum("改名冷却时间")]
    public const int CHANGE_NAME_COOL = 7;
}
/// <summary>
/// Store tab codes. The values are not listed in order: OTHER is 1 and comes last. The editor
/// ordering should not be assumed to follow the numbers.
/// </summary>
public class StoreMainType
{

    /// <summary>
    /// 材料
    /// </summary>
    [EditorEnum("材料")]
    public const int ITEM = 2;
    /// <summary>
    /// 礼包
    /// </summary>
    [EditorEnum("礼包")]
    public const int PACKAGE = 3;
    /// <summary>
    /// 荣誉
    /// </summary>
    [EditorEnum("荣誉")]
    public const int HONOR = 4;
    /// <summary>
    /// 其他
    /// </summary>
    [EditorEnum("其他")]
    public const int OTHER = 1;
}
public class StoreSubType
{

    /// <summary>
    /// The first argument appears to tie this sub-tab to StoreMainType value 2, the same way
    /// ItemKind2 and ItemKind3 entries name their parent kind.
    /// </summary>
    [EditorEnum(2, "全部")]
    public const int ITEM_NONE = 10;
}
/// <summary>
/// Top level of the three-level item classification. EQUIP is 0, so an item kind of zero is
/// equipment and not "none".
/// </summary>
public class ItemKind1
{

    /// <summary>
    /// 装备
    /// </summary>
    [EditorEnum("装备")]
    public const int EQUIP = 0;
    /// <summary>
    /// 道具
    /// </summary>
    [EditorEnum("道具")]
    public const int ITEM = 1;
    /// <summary>
    /// 铜钱
    /// </summary>
    [EditorEnum("铜钱")]
    public const int MONEY = 2;
    /// <summary>
    /// 经验
    /// </summary>
    [EditorEnum("经验")]
    public const int EXP = 3;
    /// <summary>
    /// 荣誉
    /// </summary>
    [EditorEnum("荣誉")]
    public const int HONOUR = 4;
    /// <summary>
    /// 帮项
    /// </summary>
    [EditorEnum("帮项")]
    public const int CONTRIBUTION = 5;
    /// <summary>
    /// 声望
    /// </summary>
    [EditorEnum("声望")]
    public const int REPUTATION = 6;
}
/// <summary>
/// Second level of the item classification. The first EditorEnum argument is the parent ItemKind1
/// value, for example ITEM_QUEST (3) is under ITEM (1). Value 0, protection, is a real kind.
/// </summary>
public class ItemKind2
{

    [EditorEnum(0, "防具")]
    public const int EQUIP_PROTECTION = 0;
    [EditorEnum(0, "武器")]
    public const int EQUIP_ARMS = 1;
    [EditorEnum(1, "可使用道具")]
    public const int ITEM_CANUSE = 2;
    [EditorEnum(1, "任务道具")]
    public const int ITEM_QUEST = 3;
    [EditorEnum(1, "属性升级材料")]
    public const int ITEM_EQUIP_MATERIAL = 4;
    [EditorEnum(1, "杂物")]
    public const int ITEM_MISC = 5;
    [EditorEnum(2, "铜钱")]
    public const int ITEM_MONEY = 6;
    [EditorEnum(3, "经验")]
    public const int ITEM_EXP = 7;
    [EditorEnum(4, "荣誉")]
    public const int ITEM_HONOUR = 8;
    [EditorEnum(5, "帮贡")]
    public const int ITEM_CONTRIBUTION = 9;
    [EditorEnum(6, "声望")]
    public const int ITEM_REPUTATION = 10;
}
/// <summary>
/// 道具种类同步客户端
/// </summary>
public class ItemKind3
{

    /// <summary>
    /// 头盔
    /// </summary>
    [EditorEnum(0, "头盔")]
    public const int EQUIP_PROTECTION_HEAD = 0;
    /// <summary>
    /// 项链
    /// </summary>
    [EditorEnum(0, "项链")]
    public const int EQUIP_PROTECTION_NECK = 0x1;
    /// <summary>
    /// 护肩
    /// </summary>
    [EditorEnum(0, "护肩")]
    public const int EQUIP_PROTECTION_SHOULDER = 0x2;
    /// <summary>
    /// 衣服
    /// </summary>
    [EditorEnum(0, "衣服")]
    public const int EQUIP_PROTECTION_BODY = 0x3;
    /// <summary>
    /// 腰带
    /// </summary>
    [EditorEnum(0, "腰带")]
    public const int EQUIP_PROTECTION_BELT = 0x4;
    /// <summary>
    /// 护腕
    /// </summary>
    [EditorEnum(0, "护腕")]
    public const int EQUIP_PROTECTION_FOREARM = 0x5;
    /// <summary>
    /// 戒指
    /// </summary>
    [EditorEnum(0, "戒指")]
    public const int EQUIP_PROTECTION_RING = 0x6;
    /// <summary>
    /// 鞋子
    /// </summary>
    [EditorEnum(0, "鞋子")]
    public const int EQUIP_PROTECTION_CRUS = 0x7;
    /// <summary>
    /// 挂饰
    /// </summary>
    [EditorEnum(0, "挂饰")]
    public const int EQUIP_PROTECTION_DECOR = 0x8;
    /// <summary>
    /// 武器
    /// </summary>
    [EditorEnum(1, "武器")]
    public const int EQUIP_ARMS_WEAPON = 0x9;
    /// <summary>
    /// 时装
    /// </summary>
    [EditorEnum(0, "时装")]
    public const int EQUIP_AV = 10;
    /// <summary>
    /// 魂石
    /// </summary>
    [EditorEnum(0, "魂石")]
    public const int EQUIP_SOULSTONE = 11;
    /// <summary>
    /// Equals the highest equipment kind value, EQUIP_SOULSTONE (11), not the count of equipment
    /// kinds, which is 12 because the kinds start at 0. A loop over kinds therefore needs "&lt;=
    /// MAX_EQUIP". Adding a slot above 11 means raising this too.
    /// </summary>
    public const int MAX_EQUIP = 11;
    /// <summary>
    /// Stands alone among the slot values and is not an item kind. It sits between the equipment
    /// range (0..11) and the usable-item range (20 and up), so it must not be read as a kind code.
    /// </summary>
    public const int MAX_CASTSOUL = 4;
    /// <summary>
    /// 宝箱
    /// </summary>
    [EditorEnum(2, "宝箱")]
    public const int ITEM_CANUSE_BOX = 20;
    /// <summary>
    /// 传送卷轴
    /// </summary>
    [EditorEnum(2, "传送卷轴")]
    public const int ITEM_CANUSE_TELPORT_SCROLL = 21;
    /// <summary>
    /// 藏宝图
    /// </summary>
    [EditorEnum(2, "藏宝图")]
    public const int ITEM_CANUSE_TREASURY = 22;
    /// <summary>
    /// VIP道具
    /// </summary>
    [EditorEnum(2, "VIP道具")]
    public const int ITEM_CANUSE_VIP = 23;
    /// <summary>
    /// 魂玉
    /// </summary>
    [EditorEnum(2, "魂玉")]
    public const int ITEM_CANUSE_SOUL_STONE = 24;
    /// <summary>
    /// 战魂令
    /// </summary>
    [EditorEnum(2, "战魂令")]
    public const int ITEM_CANUSE_SOUL_TOKEN = 25;
    /// <summary>
    /// 技能点道具
    /// </summary>
    [EditorEnum(2, "技能点道具")]
    public const int ITEM_CANUSE_SKILL_POINT = 26;
    /// <summary>
    /// 多倍经验卡
    /// </summary>
    [EditorEnum(2, "多倍经验卡")]
    public const int ITEM_CANUSE_EXP_CARD = 27;
    /// <summary>
    /// 其它
    /// </summary>
    [EditorEnum(2, "其它")]
    public const int ITEM_CANUSE_OTHER = 28;
    /// <summary>
    /// 军令道具
    /// </summary>
    [EditorEnum(2, "军令道具")]
    public const int ITEM_CANUSE_TOKEN = 29;
    /// <summary>
    /// 血瓶道具
    /// </summary>
    [EditorEnum(2, "血瓶道具")]
    public const int ITEM_CANUSE_BOTTLE = 30;
    /// <summary>
    /// 增益道具
    /// </summary>
    [EditorEnum(2, "增益道具")]
    public const int ITEM_CANUSE_STRONGER = 31;
    /// <summary>
    /// 角色改名卡
    /// </summary>
    [EditorEnum(2, "角色改名卡")]
    public const int ITEM_CANUSE_PLAYERRENAMECARD = 32;
    /// <summary>
    /// 宠物碎片
    /// </summary>
    [EditorEnum(2, "宠物碎片")]
    public const int ITEM_CANUSE_TOY_PIECE = 33;
    /// <summary>
    /// 帮会改名卡
    /// </summary>
    [EditorEnum(2, "帮会改名卡")]
    public const int ITEM_CANUSE_GROUPRENAMECARD = 34;
    /// <summary>
    /// 任务需要物品
    /// </summary>
    [EditorEnum(3, "任务需要物品")]
    public const int ITEM_QUEST_NORMAL = 50;
    /// <summary>
    /// 其它
    /// </summary>
    [EditorEnum(3, "其它")]
    public const int ITEM_QUEST_OTHER = 51;
    /// <summary>
    /// 强化石
    /// </summary>
    [EditorEnum(4, "强化石")]
    public const int ITEM_EQUIP_MATERIAL_ENCHASE = 60;
    /// <summary>
    /// 锻造石
    /// </summary>
    [EditorEnum(4, "锻造石")]
    public const int ITEM_EQUIP_MATERIAL_QUALITY = 61;
    /// <summary>
    /// 洗练石
    /// </summary>
    [EditorEnum(4, "洗练石")]
    public const int ITEM_EQUIP_MATERIAL_REFINE = 62;
    /// <summary>
    /// 占星灵石
    /// </summary>
    [EditorEnum(4, "占星灵石")]
    public const int ITEM_EQUIP_MATERIAL_STAR = 63;
    /// <summary>
    /// 战魂灵石
    /// </summary>
    [EditorEnum(4, "战魂灵石")]
    public const int ITEM_EQUIP_MATERIAL_SOUL = 64;
    /// <summary>
    /// 魂器灵石
    /// </summary>
    [EditorEnum(4, "魂器灵石")]
    public const int ITEM_EQUIP_MATERIAL_SOUL_EQUIP = 65;
    /// <summary>
    /// 其它
    /// </summary>
    [EditorEnum(4, "其它")]
    public const int ITEM_EQUIP_MATERIAL_OTHER = 67;
    /// <summary>
    /// 魂玉
    /// </summary>
    [EditorEnum(4, "魂玉")]
    public const int ITEM_EQUIP_MATERIAL_SOUL_STONE = 68;
    /// <summary>
    /// 进阶丹
    /// </summary>
    [EditorEnum(4, "进阶丹")]
    public const int ITEM_HORSE_ADVANCE_METETAL = 69;
    /// <summary>
    /// 汗血晶石
    /// </summary>
    [EditorEnum(4, "汗血晶石")]
    public const int ITEM_HORSE_EQUIP_METERAL = 70;
    /// <summary>
    /// 装备合成
    /// </summary>
    [EditorEnum(4, "装备合成")]
    public const int ITEM_EQUIP_METERAL_COMPOSE = 71;
    /// <summary>
    /// 化羽石
    /// </summary>
    [EditorEnum(4, "化羽石")]
    public const int ITEM_EQUIP_METERAL_WING = 72;
    /// <summary>
    /// 九天玄铁
    /// </summary>
    [EditorEnum(4, "九天玄铁")]
    public const int ITEM_EQUIP_METERAL_GODWEAPON = 73;
    /// <summary>
    /// 锻魂石
    /// </summary>
    [EditorEnum(4, "锻魂石")]
    public const int ITEM_EQUIP_METERAL_SOULSTONE = 74;
    /// <summary>
    /// 丹药
    /// </summary>
    [EditorEnum(4, "丹药")]
    public const int ITEM_MISC_PRECIOUSMEDICINES = 75;
    /// <summary>
    /// 天意石
    /// </summary>
    [EditorEnum(4, "天意石")]
    public const int ITEM_MISC_SPIRITUALPULSE_MATERIAL = 76;
    /// <summary>
    /// 草药
    /// </summary>
    [EditorEnum(4, "草药")]
    public const int ITEM_MISC_HERBS = 77;
    /// <summary>
    /// 洗髓丹
    /// </summary>
    [EditorEnum(5, "洗髓丹")]
    public const int ITEM_MISC_SKILL_REPOINT = 80;
    /// <summary>
    /// 其它
    /// </summary>
    [EditorEnum(5, "其它")]
    public const int ITEM_MISC_OTHER = 81;
    /// <summary>
    /// 进阶符
    /// </summary>
    [EditorEnum(5, "进阶符")]
    public const int ITEM_EQUIP_MATERIAL_COMBINE = 82;
    /// <summary>
    /// 收集物
    /// </summary>
    [EditorEnum(5, "收集物")]
    public const int ITEM_MISC_COLLECTION = 83;
    /// <summary>
    /// 铜钱
    /// </summary>
    [EditorEnum(6, "铜钱")]
    public const int ITEM_MONEY = 99;
    /// <summary>
    /// 经验
    /// </summary>
    [EditorEnum(7, "经验")]
    public const int ITEM_EXP = 100;
    /// <summary>
    /// 荣誉
    /// </summary>
    [EditorEnum(8, "荣誉")]
    public const int ITEM_HONOUR = 101;
    /// <summary>
    /// 帮贡
    /// </summary>
    [EditorEnum(9, "帮贡")]
    public const int ITEM_CONTRIBUTION = 102;
    /// <summary>
    /// 声望
    /// </summary>
    [EditorEnum(10, "声望")]
    public const int ITEM_REPUTATION = 103;

    /// <summary>
    /// Maps an equipment kind to its localized slot name through ErrorCodes text. Only the ten
    /// slots from head through weapon (0 to 9) are handled. Fashion (10), soul stone (11) and every
    /// non-equipment kind fall to the default and yield an empty string, never null, so callers can
    /// print the result without a null check but must treat empty as "no slot name".
    /// </summary>
    public static string GetEquipPartName(int kind)
    {
        // The case labels are the ItemKind3 constants, so every slot value must stay distinct. A
        // duplicate value between two slots would make this switch fail to compile.
        switch (kind)
        {
            case EQUIP_PROTECTION_HEAD:
                return ErrorCodes.GetText(ErrorCodes.EQUIP_PROTECTION_HEAD);
            case EQUIP_PROTECTION_NECK:
                return ErrorCodes.GetText(ErrorCodes.EQUIP_PROTECTION_NECK);
            case EQUIP_PROTECTION_SHOULDER:
                return ErrorCodes.GetText(ErrorCodes.EQUIP_PROTECTION_SHOULDER);
            case EQUIP_PROTECTION_BODY:
                return ErrorCodes.GetText(ErrorCodes.EQUIP_PROTECTION_BODY);
            case EQUIP_PROTECTION_BELT:
                return ErrorCodes.GetText(ErrorCodes.EQUIP_PROTECTION_BELT);
            case EQUIP_PROTECTION_FOREARM:
                return ErrorCodes.GetText(ErrorCodes.EQUIP_PROTECTION_FOREARM);
            case EQUIP_PROTECTION_RING:
                return ErrorCodes.GetText(ErrorCodes.EQUIP_PROTECTION_RING);
            case EQUIP_PROTECTION_CRUS:
                return ErrorCodes.GetText(ErrorCodes.EQUIP_PROTECTION_CRUS);
            case EQUIP_PROTECTION_DECOR:
                return ErrorCodes.GetText(ErrorCodes.EQUIP_PROTECTION_DECOR);
            case EQUIP_ARMS_WEAPON:
                return ErrorCodes.GetText(ErrorCodes.EQUIP_ARMS_WEAPON);
            // Anything outside 0..9 lands here, including EQUIP_AV and EQUIP_SOULSTONE. A new slot
            // kind needs both a case here and a matching ErrorCodes entry, or it silently shows as
            // an empty name.
            default: return string.Empty;
        }
    }
}
/// <summary>
/// Quality tiers 0..5 in rising order, so comparisons such as "quality &gt;= BLUE" depend on this
/// ordering. YELLOW carries the orange label and PERFECT_YELLOW the gold one.
/// </summary>
public class ItemQuality
{

    /// <summary>
    /// 白色
    /// </summary>
    [EditorEnum("白色")]
    public const int WHITE = 0;
    /// <summary>
    /// 绿色
    /// </summary>
    [EditorEnum("绿色")]
    public const int GREEN = 1;
    /// <summary>
    /// 蓝色
    /// </summary>
    [EditorEnum("蓝色")]
    public const int BLUE = 2;
    /// <summary>
    /// 紫色
    /// </summary>
    [EditorEnum("紫色")]
    public const int PURPLE = 3;
    /// <summary>
    /// 橙色
    /// </summary>
    [EditorEnum("橙色")]
    public const int YELLOW = 4;
    /// <summary>
    /// 金色
    /// </summary>
    [EditorEnum("金色")]
    public const int PERFECT_YELLOW = 5;

    /// <summary>
    /// One past the highest tier (5), which makes it a count suited to array sizes and "&lt;
    /// MAX_QUALITY" loops. It is not itself a quality.
    /// </summary>
    public const int MAX_QUALITY = 6;
}

/// <summary>
/// Decides how a buff's trigger value is read: as an absolute damage amount (0) or as a proportion
/// of maximum HP (1).
/// </summary>
public class BuffTriggerType
{
    /// <summary>
    /// 伤害值
    /// </summary>
    [EditorEnum("伤害值")]
    public const int HurtValue = 0;
    /// <summary>
    /// 最大生命值百分比
    /// </summary>
    [EditorEnum("最大生命值百分比")]
    public const int MaxHPRate = 1;
}
/// <summary>
/// Instant effect kinds. The second EditorEnum string is a display format whose {0} takes the
/// amount, so HP with 120 shows "+120伤害". Entries with no second string have no display text.
/// </summary>
public class DirectEffectType
{

    /// <summary>
    /// 无效果
    /// </summary>
    [EditorEnum("无效果")]
    public const int None = 0;
    /// <summary>
    /// 伤害值
    /// </summary>
    [EditorEnum("伤害值", "+{0}伤害")]
    public const int HP = 1;
    /// <summary>
    /// 造成雷伤害
    /// </summary>
    [EditorEnum("造成雷伤害", "+{0}雷伤害")]
    public const int ThunderDamage = 2;
    /// <summary>
    /// 造成火伤害
    /// </summary>
    [EditorEnum("造成火伤害", "+{0}火伤害")]
    public const int FireDamage = 3;
    /// <summary>
    /// 造成风伤害
    /// </summary>
    [EditorEnum("造成风伤害", "+{0}风伤害")]
    public const int WindDamage = 4;
    /// <summary>
    /// 造成全系伤害
    /// </summary>
    [EditorEnum("造成全系伤害", "+{0}伤害")]
    public const int MultiDamage = 5;
    /// <summary>
    /// 使用技能
    /// </summary>
    [EditorEnum("使用技能", "使用技能")]
    public const int UseSkill = 6;
    /// <summary>
    /// 最大生命值百分比
    /// </summary>
    [EditorEnum("最大生命值百分比", "最大生命值百分比")]
    public const int MaxHPRate = 7;
    /// <summary>
    /// 添加BUFF
    /// </summary>
    [EditorEnum("添加BUFF", "添加BUFF")]
    public const int AddBuff = 8;
    /// <summary>
    /// 添加BUFF给自己
    /// </summary>
    [EditorEnum("添加BUFF给自己", "添加BUFF给自己")]
    public const int AddBuff2Self = 9;
    /// <summary>
    /// 冲锋
    /// </summary>
    [EditorEnum("冲锋")]
    public const int Assault = 10;
    /// <summary>
    /// 瞬移
    /// </summary>
    [EditorEnum("瞬移")]
    public const int Teleport = 11;
    /// <summary>
    /// 撤退
    /// </summary>
    [EditorEnum("撤退")]
    public const int Retreat = 12;
}
/// <summary>
/// Continuous stat effects. V-prefixed entries add flat amounts. Entries whose label contains 万分比
/// are in units of one ten-thousandth, so 1500 means 15%. Their display text reuses the flat stat's
/// name, so the unit must come from the kind, not the text. The MultiplyingExp and MultiplyingMoney
/// display strings begin with 倍 and expect the multiplier to be written in front of them.
/// </summary>
public class HoldEffectType
{

    /// <summary>
    /// 无效果
    /// </summary>
    [EditorEnum("无效果")]
    public const int None = 0;
    /// <summary>
    /// 最大生命
    /// </summary>
    [EditorEnum("最大生命", "最大生命")]
    public const int VMaxHP = 1;
    /// <summary>
    /// 生命回复值
    /// </summary>
    [EditorEnum("生命回复值", "生命回复值")]
    public const int VHPRe = 2;
    /// <summary>
    /// 生命回复比
    /// </summary>
    [EditorEnum("生命回复比", "生命回复比")]
    public const int PHPRe = 3;
    /// <summary>
    /// 普通攻击
    /// </summary>
    [EditorEnum("普通攻击", "普通攻击")]
    public const int VAttack = 4;
    /// <summary>
    /// 普通防御
    /// </summary>
    [EditorEnum("普通防御", "普通防御")]
    public const int VDefense = 5;
    /// <summary>
    /// 移动速度
    /// </summary>
    [EditorEnum("移动速度", "移动速度")]
    public const int VWalkSpeed = 6;
    /// <summary>
    /// 命中值
    /// </summary>
    [EditorEnum("命中值", "命中值")]
    public const int VHitTarget = 7;
    /// <summary>
    /// 闪避值
    /// </summary>
    [EditorEnum("闪避值", "闪避值")]
    public const int VDodge = 8;
    /// <summary>
    /// 暴击值
    /// </summary>
    [EditorEnum("暴击值", "暴击值")]
    public const int VCritical = 9;
    /// <summary>
    /// 免暴值
    /// </summary>
    [EditorEnum("免暴值", "免暴值")]
    public const int VNoCritical = 10;
    /// <summary>
    /// 风系攻击
    /// </summary>
    [EditorEnum("风系攻击", "风系攻击")]
    public const int VWindAttack = 11;
    /// <summary>
    /// 雷系攻击
    /// </summary>
    [EditorEnum("雷系攻击", "雷系攻击")]
    public const int VThunderAttack = 12;
    /// <summary>
    /// 火系攻击
    /// </summary>
    [EditorEnum("火系攻击", "火系攻击")]
    public const int VFireAttack = 13;
    /// <summary>
    /// 全属性攻击
    /// </summary>
    [EditorEnum("全属性攻击", "全属性攻击")]
    public const int VAllAttrAttack = 14;
    /// <summary>
    /// 风系抗性
    /// </summary>
    [EditorEnum("风系抗性", "风系抗性")]
    public const int VWindDefense = 15;
    /// <summary>
    /// 雷系抗性
    /// </summary>
    [EditorEnum("雷系抗性", "雷系抗性")]
    public const int VThunderDefense = 16;
    /// <summary>
    /// 火系抗性
    /// </summary>
    [EditorEnum("火系抗性", "火系抗性")]
    public const int VFireDefense = 17;
    /// <summary>
    /// 全属性抗性
    /// </summary>
    [EditorEnum("全属性抗性", "全属性抗性")]
    public const int VAllAttrDefense = 18;
    /// <summary>
    /// 普通伤害
    /// </summary>
    [EditorEnum("普通伤害", "普通伤害")]
    public const int VAttackHurt = 19;
    /// <summary>
    /// 风系伤害
    /// </summary>
    [EditorEnum("风系伤害", "风系伤害")]
    public const int VWindAtt = 20;
    /// <summary>
    /// 雷系伤害
    /// </summary>
    [EditorEnum("雷系伤害", "雷系伤害")]
    public const int VThunderAtt = 21;
    /// <summary>
    /// 火系伤害
    /// </summary>
    [EditorEnum("火系伤害", "火系伤害")]
    public const int VFireAtt = 22;
    /// <summary>
    /// 最大生命万分比
    /// </summary>
    [EditorEnum("最大生命万分比", "最大生命")]
    public const int PMaxHPRate = 23;
    /// <summary>
    /// 普通攻击万分比
    /// </summary>
    [EditorEnum("普通攻击万分比", "普通攻击")]
    public const int PhyAttRate = 24;
    /// <summary>
    /// 普通防御万分比
    /// </summary>
    [EditorEnum("普通防御万分比", "普通防御")]
    public const int PDefenseRate = 25;
    /// <summary>
    /// 移动速度万分比
    /// </summary>
    [EditorEnum("移动速度万分比", "移动速度")]
    public const int PWalkSpeedRate = 26;
    /// <summary>
    /// 命中值万分比
    /// </summary>
    [EditorEnum("命中值万分比", "命中值")]
    public const int PHitTargetRate = 27;
    /// <summary>
    /// 闪避值万分比
    /// </summary>
    [EditorEnum("闪避值万分比", "闪避值")]
    public const int PDodgeRate = 28;
    /// <summary>
    /// 暴击值万分比
    /// </summary>
    [EditorEnum("暴击值万分比", "暴击值")]
    public const int PCriticalRate = 29;
    /// <summary>
    /// 免暴值万分比
    /// </summary>
    [EditorEnum("免暴值万分比", "免暴值")]
    public const int PNoCriticalRate = 30;
    /// <summary>
    /// 风系攻击万分比
    /// </summary>
    [EditorEnum("风系攻击万分比", "风系攻击")]
    public const int PWindAtt = 31;
    /// <summary>
    /// 雷系攻击万分比
    /// </summary>
    [EditorEnum("雷系攻击万分比", "雷系攻击")]
    public const int PThunderAtt = 32;
    /// <summary>
    /// 火系攻击万分比
    /// </summary>
    [EditorEnum("火系攻击万分比", "火系攻击")]
    public const int PFireAtt = 33;
    /// <summary>
    /// 全属性攻击万分比
    /// </summary>
    [EditorEnum("全属性攻击万分比", "全属性攻击")]
    public const int PAllAtt = 34;
    /// <summary>
    /// 风系抗性万分比
    /// </summary>
    [EditorEnum("风系抗性万分比", "风系抗性")]
    public const int PWindDef = 35;
    /// <summary>
    /// 雷系抗性万分比
    /// </summary>
    [EditorEnum("雷系抗性万分比", "雷系抗性")]
    public const int PThundDef = 36;
    /// <summary>
    /// 火系抗性万分比
    /// </summary>
    [EditorEnum("火系抗性万分比", "火系抗性")]
    public const int PFireDef = 37;
    /// <summary>
    /// 全属性抗性万分比
    /// </summary>
    [EditorEnum("全属性抗性万分比", "全属性抗性")]
    public const int PAllDef = 38;
    /// <summary>
    /// 全属性万分比
    /// </summary>
    [EditorEnum("全属性万分比", "全属性")]
    public const int PAll = 39;
    /// <summary>
    /// 禁足
    /// </summary>
    [EditorEnum("禁足", "禁足")]
    public const int VNoWalk = 40;
    /// <summary>
    /// 禁技
    /// </summary>
    [EditorEnum("禁技", "禁技")]
    public const int VNoSkill = 41;
    /// <summary>
    /// 禁足/禁技
    /// </summary>
    [EditorEnum("禁足/禁技", "禁足/禁技")]
    public const int VNoWalkAndSkill = 42;
    /// <summary>
    /// 战魂变身
    /// </summary>
    [EditorEnum("战魂变身", "战魂变身")]
    public const int TurnSoul = 43;
    /// <summary>
    /// 保护模式
    /// </summary>
    [EditorEnum("保护模式", "保护模式")]
    public const int Protect = 44;
    /// <summary>
    /// 多倍经验
    /// </summary>
    [EditorEnum("多倍经验", "倍经验")]
    public const int MultiplyingExp = 45;
    /// <summary>
    /// 多倍铜钱
    /// </summary>
    [EditorEnum("多倍铜钱", "倍铜钱")]
    public const int MultiplyingMoney = 46;
    /// <summary>
    /// 全属性
    /// </summary>
    [EditorEnum("全属性", "全属性")]
    public const int AllProperty = 47;
    /// <summary>
    /// 眩晕减少几率
    /// </summary>
    [EditorEnum("眩晕减少几率", "眩晕减少几率")]
    public const int PVertigoDefProbability = 48;
    /// <summary>
    /// 麻痹减少几率
    /// </summary>
    [EditorEnum("麻痹减少几率", "麻痹减少几率")]
    public const int PPalsyDefProbability = 49;
    /// <summary>
    /// 缠绕减少几率
    /// </summary>
    [EditorEnum("缠绕减少几率", "缠绕减少几率")]
    public const int PWrapDefProbability = 50;
}
