using UnityEngine;

/// <summary>
/// One item effect; FuncID picks the layout, and rate is the chance column shared by all effects.
/// </summary>
public struct FunItemConf
{
    /// <summary>
    /// Code values below are not in numeric order and 2, 11 and 34 are not defined; check for an
    /// existing code before adding one.
    /// </summary>
    [FieldDef("道具功能", 100, "ItemFunType", true, true)]
    public short FuncID;
    [FieldDef("几率", 70)]
    public int rate;
    [FieldDef("参数1", 70)]
    public int p1;
    [FieldDef("参数2", 70)]
    public int p2;
    [FieldDef("参数3", 70)]
    public int p3;
    [FieldDef("参数4", 70)]
    public int p4;
    [FieldDef("参数5", 70)]
    public int p5;

    #region parameters 参数
    /// <summary>
    /// Code 0 declares p1 only so the row still has a column description.
    /// </summary>
    [KeyDef("p1", "无意义参数", "int")]
    public static int None = 0;
    /// <summary>
    /// 召唤怪物
    /// p1=怪物ID，p2=怪物AI,p3=怪物阵营,p4=存在时间
    /// </summary>
    [KeyDef("p1", "怪物ID", "Role")]
    [KeyDef("p2", "怪物AI", "AI")]
    [KeyDef("p3", "怪物阵营", "CampType")]
    [KeyDef("p4", "存在时间", "int")]
    [KeyDef("p5", "是否稀有", "bool")]
    public static int SummonMonster = 14;
    /// <summary>
    /// 开背包
    /// p1=道具ID,p2=道具数量
    /// </summary>
    [KeyDef("p1", "道具ID", "Item")]
    [KeyDef("p2", "道具数量", "short")]
    public static int OpenBag = 6;
    /// <summary>
    /// 修正装备锻造概率
    /// p1=公式:100+(level(1-10级的护心镜为1)-10)*20 ,p2=修正概率
    /// </summary>
    [KeyDef("p1", "参数(等级，修正概率)", "short")]
    public static int EquipItem = 8;

    /// <summary>
    /// 释放特效
    /// p1=特效ID,p2参数1,p3参数2
    /// </summary>
    [KeyDef("p1", "特效ID", "int")]
    [KeyDef("p2", "参数1", "int")]
    [KeyDef("p3", "参数2", "int")]
    public static int SpecialEffects = 17;
    /// <summary>
    /// 扩展背包格子数
    /// p1=扩展个数
    /// </summary>
    [KeyDef("p1", "增加背包格子数", "short")]
    public static int BagExtendItem = 9;

    /// <summary>
    /// 扩展仓库格子数
    /// p1=扩展个数
    /// </summary>
    [KeyDef("p1", "增加仓库格子数", "short")]
    public static int StoreExtendItem = 10;

    /// <summary>
    /// 加HP/MP/EnergyBar
    /// p1=加血点数
    /// </summary>
    [KeyDef("p1", "HP", "short")]
    public static int HP = 1;

    /// <summary>
    /// 加状态
    /// p1=状态ID
    /// </summary>
    [KeyDef("p1", "BuffID", "Buff")]
    [KeyDef("p2", "等级", "short")]
    public static int AddBuff = 3;

    /// <summary>
    /// 传送
    /// p1=目标地图，p2=目标X，p3=目标Y
    /// </summary>
    [KeyDef("p1", "目标地图", "Map")]
    [KeyDef("p2", "X", "short")]
    [KeyDef("p3", "Y", "short")]
    public static int Teleport = 4;
    /// <summary>
    /// 回城
    /// </summary>
    [KeyDef("p1", "目标地图", "Map")]
    [KeyDef("p2", "X", "short")]
    [KeyDef("p3", "Y", "short")]
    public static int ReturnPos = 5;
    /// <summary>
    /// 原地复活
    /// </summary>
    [KeyDef("p1", "是否清怒气", "short")]
    [KeyDef("p2", "扣除耐久修正", "short")]
    [KeyDef("p3", "回HP/MP百分比", "short")]
    public static int ReliveItem = 13;
    /// <summary>
    /// 基多技能
    /// </summary>
    [KeyDef("p1", "附带技能", "Skill")]
    public static int AttachedSkill = 12;
    /// <summary>
    /// 情节
    /// </summary>
    [KeyDef("p1", "情节ID", "short")]
    public static int Performance = 15;
    /// <summary>
    /// 改变地图状态
    /// </summary>
    [KeyDef("p1", "状态ID", "short")]
    [KeyDef("p2", "值", "short")]
    public static int MapState = 16;
    /// <summary>
    /// 减少恶名值
    /// </summary>
    [KeyDef("p1", "减少恶名值", "short")]
    public static int DecKillPoint = 20;

    /// <summary>
    /// 做某个任务
    /// </summary>
    [KeyDef("p1", "任务", "Quest")]
    public static int OneQuest = 18;

    /// <summary>
    /// 执行SVR脚本
    /// </summary>
    [KeyDef("p1", "调用脚本", "GenericScript")]
    [KeyDef("p2", "全服消息道具ID", "short")]
    [KeyDef("p3", "全服消息道具ID", "short")]
    [KeyDef("p4", "全服消息道具ID", "short")]
    public static int OneScript = 19;

    /// <summary>
    /// Vip成长值
    /// </summary>
    [KeyDef("p1", "成长值", "short")]
    public static int Vip = 21;

    /// <summary>
    /// 元宝
    /// </summary>
    [KeyDef("p1", "元宝", "short")]
    public static int SpecialItem = 22;

    /// <summary>
    /// 去除道具
    /// </summary>
    [KeyDef("p1", "道具", "Item")]
    [KeyDef("p2", "数量", "int")]
    public static int RemoveItem = 7;

    /// <summary>
    /// 获得战魂
    /// </summary>
    [KeyDef("p1", "战魂", "Soul")]
    public static int AddSoul = 23;

    /// <summary>
    /// 召唤MapObject
    /// </summary>
    [KeyDef("p1", "ID", "short")]
    [KeyDef("p2", "数量", "short")]
    [KeyDef("p3", "持续时间", "short")]
    public static int SummonMapObject = 25;
    /// <summary>
    /// 进入副本
    /// </summary>
    [KeyDef("p1", "副本ID", "short")]
    [KeyDef("p5", "是否稀有", "bool")]
    public static int EnterDungeon = 24;

    /// <summary>
    /// 获得道具
    /// </summary>
    [KeyDef("p1", "道具ID", "short")]
    [KeyDef("p2", "道具数量", "short")]
    [KeyDef("p5", "是否稀有", "bool")]
    public static int AddItem = 26;
    /// <summary>
    /// 增加军令个数
    /// </summary>
    [KeyDef("p1", "增加军令个数", "short")]
    public static int AddMilitary = 27;

    /// <summary>
    /// 增加技能点数
    /// </summary>
    [KeyDef("p1", "增加技能点个数", "short")]
    public static int AddSkillPoint = 28;

    /// <summary>
    /// 增加血瓶个数
    /// </summary>
    [KeyDef("p1", "增加血瓶个数", "short")]
    public static int AddHPBottle = 29;

    /// <summary>
    /// 增加时装
    /// </summary>
    [KeyDef("p1", "增加时装ID", "Item")]
    public static int AddAvatarClothes = 30;
    /// <summary>
    /// 给予玩家称号
    /// </summary>
    [KeyDef("p1", "增加称号ID", "Title")]
    public static int AddTitle = 31;
    /// <summary>
    /// 给予玩家天书
    /// </summary>
    [KeyDef("p1", "增加天书ID", "SkyBook")]
    public static int AddSkyBook = 32;
    /// <summary>
    /// 增加玩家坐骑升阶幸运值
    /// </summary>
    [KeyDef("p1", "需要坐骑阶", "short")]
    [KeyDef("p2", "增加幸运值", "short")]
    public static int AddHorseAdvanceLukcyValue = 33;
    /// <summary>
    /// 增加宠物
    /// </summary>
    [KeyDef("p1", "添加宠物Id", "Toy")]
    public static int AddToy = 35;
    #endregion
}
