/*
 * Defines the root game configuration object: one class whose public read-write properties each
 * hold a separately typed section of settings, plus small holder types for item lists and integer
 * arrays. The constructor gives most sections a new instance through its parameterless
 * constructor, so code walking a freshly built GameConfig can reach them without a null check,
 * while five sections are left unassigned and stay null. Every section property carries a
 * CategoryAttribute and a DescriptionAttribute in Chinese, which property-grid style editors read
 * to group and label entries. The holder types use ExpandableObjectConverter so such an editor can
 * open them in place.
 */
using System.ComponentModel;
using System.Xml.Serialization;
using ICSharpCode.SharpZipLib.GZip;
using UnityEngine;

/// <summary>
/// Root container for every configuration section; it holds only data, and all behaviour tied to a
/// section lives in that section's own type. Sections are grouped in an editor by the Category
/// text, not by their order in this class, so new properties can be added anywhere without changing
/// how they are shown.
/// </summary>
public class GameConfig
{

    /// <summary>
    /// Fills in sections so that callers can read nested settings straight after construction. The
    /// sections left unassigned here are limit_time_levelrank, horse_cost,
    /// equipEnchance_Lucky_config, quick_get_config and country_war; they stay null until something
    /// sets them. When adding a property, add a matching line here if readers expect it to be
    /// non-null.
    /// </summary>
    public GameConfig()
    {
        // Only the IntArray wrapper is created here; its data array is still null, so code reading
        // delta_level_exp.data must handle null until values are assigned.
        delta_level_exp = new IntArray();
        pickup_item_notice = new IntArray();
        learn_skill = new LearnSkillConfig();
        // Server-side and client-side string constants are kept in two distinct types, so each
        // side's strings can be changed without touching the other.
        strings = new ConstString();
        client_strings = new ClientConstString();
        card_mgr = new CardMgr();
        store_setting = new IBStoreSettings();
        relationship = new RelationshipConfig();

        sign_manager = new SignManager();
        equip_quality = new EquipQualityLevelUpCostConfig();
        equip_random_cost = new EquipRandomPropertyCostConfig();
        equip_recast_get = new EquipRecastGetConfig();
        equip_quality_affect = new EquipQualityAffect();
        star_soul_cost = new StarSoulCostConfig();
        hp_bottle = new HpBottleConfig();

        // The offline experience section is an array-style config type, unlike most sections,
        // which are single objects.
        offlineExp_config = new OfflineExpConfigArray();

        active = new ActiveOptionConfig();
        item_push = new ItemPushConfig();
        story_dungeon = new StoryDungeonConfig();
        elite_dungeon = new EliteDungeonConfig();
        riding_alone = new RidingAloneConfig();
        king_defence = new KingDefenceConfig();
        online_arena = new OnlineArenaConfig();
        offline_arena = new OfflineArenaConfig();
        world_boss = new WorldBossConfig();
        // The property name uses a different casing style from its neighbours; use it exactly as
        // written, because anything that matches properties by name depends on this spelling.
        mazefindgemConfig = new MazeFindGemArray();
        bloody_battle = new BloodyBattleConfig();

        allpromptconfig = new AllPromptConfig();

        online_hook_conf = new OnlineHookConfig();

        //add group
        groupConfig = new GroupConfig();

        vip_reward_config = new VipConfig();
        vip_cards_config = new QuickVipCards();

        hidden_attr_config = new HiddenAttrsConfig();

        //国家add
        country = new CountryConfig();
        military_order_config = new MilitaryOrderConfig();

        //天书领悟
        sky_book_config = new SkyBookGraspConfig();
        question = new QuestionConfig();

        quick_buygrids_config = new QuickBuyGrids();

        boat_arrow = new BoatArrowConfig();

        emperor_config = new EmperorConfig();

        boss_select = new BossSelectConfig();
        group_pray = new GroupPrayConfig();

        warlords_config = new WarlordsConfig();
        palace_treasure_config = new PalaceTreasureConfig();

        money_tree = new MoneyTreeConfig();

        group_fete = new GroupFeteConfig();

        group_quest_config = new GroupQuestConfig();

        soul_temple = new SoulTempleConfig();
        open_server_gift = new OpenServerGiftConfig();
        limit_time_levelup = new LimitTimeLevelUpConfig();
        limit_time_fightvalue = new LimitTimeFightValueConfig();
        limit_time_multi = new LimitTimeMultiConfig();
        limit_time_gift = new LimitTimeGiftConfig();

        provender = new ProvenderConfig();

        group_tree_config = new GroupTreeConfig();
        group_dungeon_config = new GroupDungeonConfig();
        choose_camp = new ChooseCampConfig();
        group_territory = new GroupTerritoryBattleConfig();
        limit_time_levelup = new LimitTimeLevelUpConfig();

        horse_equips = new HorseEquips();
        horse_train_max = new HorseTrainMaxProperty();
        horse_train_step = new HorseTrainStepProperty();
        horse_avatar = new HorseAvatarsConfig();

        pay = new PayConfig();
        star_cirt_config = new StarCritConfig();
        fight_value_config = new FightValueParamConfig();

        cost_amount = new TLCostAmountArrayConfig();
        luckly_bag = new TLLucklyBagConfig();
        soullevelup_config = new SoulLevelUpFactorConfig();
        equip_randompropertyvalue = new EquipRandomFightValueConfig();
        online_gift = new OnlineGiftConfig();
        feed_back = new FeedbackConfig();
        horse_equip_show = new HorseEquipShowConfig();
        tl_pay_amount = new TLPayAmountArrayConfig();
        // tl_pay_amount_n1 shares its type with tl_pay_amount but is a separate instance, so the
        // two hold independent settings that are edited separately.
        tl_pay_amount_n1 = new TLPayAmountArrayConfig();
        misc_factor = new MiscFactorConfig();
        tl_vip_lvup = new TLVipLvUpArrayConfig();
        farm_config = new FarmConfig();
        mars_tower = new MarsTowerConfig();
        tl_levelup = new TimeLimitLevelUpActivityConfig();
        tl_common_config = new LimitTimeCommonConfig();
        open_system = new OpenSystemConfig();
        open_system_view = new OpenSystemViewConfig();
        decline = new DeclineConfig();
        imperial_contest = new ImperialContestConfig();
        levelfund_config = new LevelFundConfig();
        logingift_config = new LoginGiftConfig();
        wing_config = new WingConfig();
        borderboss_config = new BorderBossConfig();
        godweapon_config = new GodWeaponConfig();
        sword_pool_config = new SwordPoolConfig();
        single_pay = new SinglePayConfig();
        cost_amount_award = new CostAmountConfig();
        time_limit_item_exchange = new TimeLimitItemExchangeConfig();
        month_sign_config = new MonthSignConfig();
        vip_level_reward_config = new VipLevelRewardConfig();
        task_market_reward_config = new TaskMarketRewardConfig();
        horse_train_fight_value_config = new HorseTrainFightValueConfig();
        cross_1v1_config = new Cross1V1Config();
        cross_3v3_config = new Cross3V3Config();
        channel_priority = new ChannelPriority();
        monthcardscore_config = new MonthCardScoreConfig();
        lucky_wheel_config = new LuckyWheelAwardConfig();
        country_melee = new CountryMeleeConfig();
        tl_pay_backamount = new TLPayBackAmountArrayConfig();

        luck_red_envelope = new LuckRedEnvelopeConfig();
        spiritual_pulse = new SpiritualPulseConfig();
        toy_config = new ToyConfig();
        yyb_award_config = new YingYongBaoAwardConfig();
        tl_payback_integral = new TLPayBackIntegralConfig();
        room_escape = new RoomEscapeConfig();

        // This is the last section created here; any section declared below it that has no line in
        // this constructor stays null after construction.
        special_system_open = new SpcecialSystemOpen();
    }

    /// <summary>
    /// The description says experience decays with the level difference from the monster. The array
    /// holds the decay values, but the way they are indexed is decided by the code that reads them,
    /// not here.
    /// </summary>
    [CategoryAttribute("经验")]
    [DescriptionAttribute("与怪物等级差,经验衰减")]
    public IntArray delta_level_exp { get; set; }

    /// <summary>
    /// The category text "字符串" (strings) is shared with client_strings, so an editor shows the two
    /// side by side.
    /// </summary>
    [DescriptionAttribute("服务端用到的字符串常量")]
    [CategoryAttribute("字符串")]
    public ConstString strings { get; set; }

    /// <summary>
    /// Same category as strings but a separate type, used for constants the client needs.
    /// </summary>
    [CategoryAttribute("字符串")]
    [DescriptionAttribute("客户端用到的字符串常量")]
    public ClientConstString client_strings { get; set; } 

    [DescriptionAttribute("礼包卡配置")]
    [CategoryAttribute("礼包卡")]
    public CardMgr card_mgr { get; set; }
    
    [CategoryAttribute("IB商城")]
    [DescriptionAttribute("IB商城配置")]
    public IBStoreSettings store_setting { get; set; }

    [CategoryAttribute("关系")]
    [DescriptionAttribute("关系相应配置")]
    public RelationshipConfig relationship { get; set; }

    /// <summary>
    /// Holds the item IDs for which a pickup notice is sent. Its data array is null until set, so
    /// an empty or unset list must be handled by readers.
    /// </summary>
    [CategoryAttribute("道具检取通知")]
    [DescriptionAttribute("道具ID列表")]
    public IntArray pickup_item_notice { get; set; }

	/// <summary>
	/// This line is indented with a tab where most lines use spaces; this does not change how the
	/// attributes behave.
	/// </summary>
	[CategoryAttribute("技能学习配置")]
    [DescriptionAttribute("技能学习")]
    public LearnSkillConfig learn_skill { get; set; }

    [CategoryAttribute("签到")]
    [DescriptionAttribute("签到")]
    public SignManager sign_manager { get; set; }

    [CategoryAttribute("装备品质提升消耗")]
    [DescriptionAttribute("装备品质提升消耗")]
    public EquipQualityLevelUpCostConfig equip_quality { get; set; }

    [DescriptionAttribute("装备洗练消耗")]
    [CategoryAttribute("装备随机(洗练)消耗")]
    public EquipRandomPropertyCostConfig equip_random_cost { get; set; }

    [DescriptionAttribute("装备重铸获得")]
    [CategoryAttribute("装备重铸获得")]
    public EquipRecastGetConfig equip_recast_get { get; set; }

    [DescriptionAttribute("装备品质影响强化")]
    [CategoryAttribute("装备品质影响强化")]
    public EquipQualityAffect equip_quality_affect { get; set; }

    [CategoryAttribute("祈星消耗")]
    [DescriptionAttribute("祈星消耗")]
    public StarSoulCostConfig star_soul_cost { get; set; }

    [DescriptionAttribute("血瓶配置")]
    [CategoryAttribute("血瓶配置")]
    public HpBottleConfig hp_bottle { get; set; }

    [DescriptionAttribute("活跃度配置")]
    [CategoryAttribute("活跃度配置")]
    public ActiveOptionConfig active { get; set; }

    /// <summary>
    /// Category and Description are separate pieces of text; the editor groups by the first and
    /// shows the second as help, so they do not have to match.
    /// </summary>
    [CategoryAttribute("离线经验")]
    [DescriptionAttribute("离线配置")]
    public OfflineExpConfigArray offlineExp_config { get; set; }

    [CategoryAttribute("信息推送")]
    [DescriptionAttribute("道具推送")]
    public ItemPushConfig item_push { get; set; }

    /// <summary>
    /// Many activity sections share the category "活动" (activity), so an editor lists them together
    /// even though they are declared in different places in this class.
    /// </summary>
    [CategoryAttribute("活动")]
    [DescriptionAttribute("剧情副本")]
    public StoryDungeonConfig story_dungeon { get; set; }

    [CategoryAttribute("活动")]
    [DescriptionAttribute("精英副本")]
    public EliteDungeonConfig elite_dungeon { get; set; }

    [CategoryAttribute("活动")]
    [DescriptionAttribute("千里走单骑")]
    public RidingAloneConfig riding_alone { get; set; }

    [CategoryAttribute("活动")]
    [DescriptionAttribute("汉帝守卫战")]
    public KingDefenceConfig king_defence { get; set; }

    [CategoryAttribute("活动")]
    [DescriptionAttribute("在线竞技场")]
    public OnlineArenaConfig online_arena { get; set; }

    [DescriptionAttribute("离线竞技场")]
    [CategoryAttribute("活动")]
    public OfflineArenaConfig offline_arena { get; set; }

    [DescriptionAttribute("世界BOSS")]
    [CategoryAttribute("活动")]
    public WorldBossConfig world_boss { get; set; }

    /// <summary>
    /// Grouped with the other activities, but its type is an array wrapper, so an editor shows it
    /// as a list.
    /// </summary>
    [CategoryAttribute("活动")]
    [DescriptionAttribute("迷宫寻宝")]
    public MazeFindGemArray mazefindgemConfig { get; set; }

    [DescriptionAttribute("血战长坂坡")]
    [CategoryAttribute("活动")]
    public BloodyBattleConfig bloody_battle { get; set; }

    [DescriptionAttribute("Boss选择")]
    [CategoryAttribute("活动")]
    public BossSelectConfig boss_select { get; set; }

    [DescriptionAttribute("帮会祈福")]
    [CategoryAttribute("活动")]
    public GroupPrayConfig group_pray { get; set; }
    
    [DescriptionAttribute("信息提示")]
    [CategoryAttribute("信息提示")]
    public AllPromptConfig allpromptconfig { get; set; }

	[DescriptionAttribute("vip奖励")]
    [CategoryAttribute("vip")]
    public VipConfig vip_reward_config { get; set; }
	
	[DescriptionAttribute("vip卡快速购买")]
    [CategoryAttribute("vip")]
    public QuickVipCards vip_cards_config { get; set; }

    /// <summary>
    /// Unlike its neighbours, both attribute texts here are in English.
    /// </summary>
    [CategoryAttribute("OnlineHook")]
    [DescriptionAttribute("OnlineHook")]
    public OnlineHookConfig online_hook_conf { get; set; }

    /// <summary>
    /// Filed under the social category "社交" while its description names the guild system, so an
    /// editor lists it apart from the other guild sections that have their own categories.
    /// </summary>
    [DescriptionAttribute("帮会系统")]
    [CategoryAttribute("社交")]
    public GroupConfig groupConfig { get; set; }

    [CategoryAttribute("装备隐藏属性")]
    [DescriptionAttribute("装备隐藏属性")]
    public HiddenAttrsConfig hidden_attr_config { get; set; }

	[CategoryAttribute("国家")]
    [DescriptionAttribute("国家")]
    public CountryConfig country { get; set; }

    [CategoryAttribute("军令")]
    [DescriptionAttribute("军令")]
    public MilitaryOrderConfig military_order_config { get; set; }

    [CategoryAttribute("天书领悟")]
    [DescriptionAttribute("天书领悟")]
    public SkyBookGraspConfig sky_book_config { get; set; }

    [DescriptionAttribute("答题配置")]
    [CategoryAttribute("答题配置")]
    public QuestionConfig question { get; set; }

    [CategoryAttribute("快速购买格子")]
    [DescriptionAttribute("快速购买格子")]
    public QuickBuyGrids quick_buygrids_config { get; set; }
    
    [CategoryAttribute("草船借箭配置")]
    [DescriptionAttribute("草船借箭配置")]
    public BoatArrowConfig boat_arrow { get; set; }


    [DescriptionAttribute("皇榜任务奖励倍率")]
    [CategoryAttribute("皇榜任务奖励倍率")]
    public EmperorConfig emperor_config { get; set; }

    [DescriptionAttribute("群雄逐鹿配置")]
    [CategoryAttribute("群雄逐鹿配置")]
    public WarlordsConfig warlords_config { get; set; }

    [CategoryAttribute("皇宫夺宝")]
    [DescriptionAttribute("皇宫夺宝")]
    public PalaceTreasureConfig palace_treasure_config { get; set; }

    [CategoryAttribute("摇钱树配置")]
    [DescriptionAttribute("摇钱树配置")]
    public MoneyTreeConfig money_tree { get; set; }

    [DescriptionAttribute("帮会祭神配置")]
    [CategoryAttribute("帮会祭神配置")]
    public GroupFeteConfig group_fete { get; set; }

    [DescriptionAttribute("帮会任务配置")]
    [CategoryAttribute("帮会任务配置")]
    public GroupQuestConfig group_quest_config { get; set; }

    [DescriptionAttribute("战神殿配置")]
    [CategoryAttribute("战神殿配置")]
    public SoulTempleConfig soul_temple { get; set; }

    [DescriptionAttribute("开服七天礼配置")]
    [CategoryAttribute("开服七天礼配置")]
    public OpenServerGiftConfig open_server_gift { get; set; }

    /// <summary>
    /// Also created a second time later in the constructor, among the guild and camp sections; the
    /// instance created last is the one the property holds once construction ends.
    /// </summary>
    [DescriptionAttribute("限时冲级配置")]
    [CategoryAttribute("限时冲级配置")]
    public LimitTimeLevelUpConfig limit_time_levelup { get; set; }
 
    [CategoryAttribute("限时战斗力配置")]
    [DescriptionAttribute("限时战斗力配置")]
    public LimitTimeFightValueConfig limit_time_fightvalue { get; set; }

    /// <summary>
    /// Shares the category "限时活动" (time-limited activity) with limit_time_levelrank below, so the
    /// two appear in the same editor group.
    /// </summary>
    [DescriptionAttribute("限时多倍配置")]
    [CategoryAttribute("限时活动")]
    public LimitTimeMultiConfig limit_time_multi { get; set; }

    [DescriptionAttribute("限时礼包配置")]
    [CategoryAttribute("限时礼包配置")]
    public LimitTimeGiftConfig limit_time_gift { get; set; }

    [DescriptionAttribute("押运粮草配置")]
    [CategoryAttribute("押运粮草配置")]
    public ProvenderConfig provender { get; set; }

    [CategoryAttribute("帮会神树")]
    [DescriptionAttribute("帮会神树")]
    public GroupTreeConfig group_tree_config { get; set; }

    [CategoryAttribute("帮会副本")]
    [DescriptionAttribute("帮会副本")]
    public GroupDungeonConfig group_dungeon_config { get; set; }

    [CategoryAttribute("选择阵营")]
    [DescriptionAttribute("选择阵营")]
    public ChooseCampConfig choose_camp { get; set; }

    [DescriptionAttribute("帮会领地战配置")]
    [CategoryAttribute("帮会领地战配置")]
    public GroupTerritoryBattleConfig group_territory { get; set; }

    /// <summary>
    /// Not created by the constructor, so this stays null on a new GameConfig; callers must set it,
    /// or check for null, before reading it.
    /// </summary>
    [DescriptionAttribute("等级排行榜")]
    [CategoryAttribute("限时活动")]
    public LimitTimeLevelRankCfg limit_time_levelrank { get; set; }

    [CategoryAttribute("坐骑装备")]
    [DescriptionAttribute("坐骑装备")]
    public HorseEquips horse_equips { get; set; }

    [DescriptionAttribute("坐骑培养顶值")]
    [CategoryAttribute("坐骑培养顶值")]
    public HorseTrainMaxProperty horse_train_max { get; set; }

    [CategoryAttribute("坐骑培养步长")]
    [DescriptionAttribute("坐骑培养步长")]
    public HorseTrainStepProperty horse_train_step { get; set; }

    [CategoryAttribute("坐骑avatar")]
    [DescriptionAttribute("坐骑avatar")]
    public HorseAvatarsConfig horse_avatar { get; set; }

    /// <summary>
    /// Not created by the constructor; horse_cost is null until assigned, unlike the other horse
    /// training sections around it.
    /// </summary>
    [DescriptionAttribute("坐骑培养消耗")]
    [CategoryAttribute("坐骑培养消耗")]
    public HorseCostConfig horse_cost { get; set; }

    [DescriptionAttribute("充值配置")]
    [CategoryAttribute("充值")]
    public PayConfig pay { get; set; }

    [CategoryAttribute("占星经验暴击")]
    [DescriptionAttribute("占星经验暴击")]
    public StarCritConfig star_cirt_config { get; set; }

    [DescriptionAttribute("战斗力计算参数")]
    [CategoryAttribute("战斗力计算参数")]
    public FightValueParamConfig fight_value_config { get; set; }

    /// <summary>
    /// Cumulative gold-ingot spending settings; cost_amount_award further down covers the rebate
    /// for spending and uses a different type.
    /// </summary>
    [CategoryAttribute("累计消费元宝")]
    [DescriptionAttribute("累计消费元宝")]
    public TLCostAmountArrayConfig cost_amount { get; set; }

    [CategoryAttribute("福袋")]
    [DescriptionAttribute("福袋")]
    public TLLucklyBagConfig luckly_bag { get; set; }

    [DescriptionAttribute("战魂升级属性参数")]
    [CategoryAttribute("战魂升级属性参数")]
    public SoulLevelUpFactorConfig soullevelup_config { get; set; }

    [CategoryAttribute("装备随机属性最大值")]
    [DescriptionAttribute("装备随机属性最大值")]
    public EquipRandomFightValueConfig equip_randompropertyvalue { get; set; }

    /// <summary>
    /// Uses the same category text as limit_time_levelup, so the editor shows both under one
    /// heading even though they have different types and hold separate data.
    /// </summary>
    [CategoryAttribute("限时冲级配置")]
    [DescriptionAttribute("限时冲级配置")]
    public TimeLimitLevelUpActivityConfig tl_levelup { get; set; }
    
    [CategoryAttribute("在线送礼配置")]
    [DescriptionAttribute("在线送礼配置")]
    public OnlineGiftConfig online_gift { get; set; }

    [DescriptionAttribute("回归反馈")]
    [CategoryAttribute("回归反馈")]
    public FeedbackConfig feed_back { get; set; }

    [CategoryAttribute("坐骑装备显示")]
    [DescriptionAttribute("坐骑装备显示")]
    public HorseEquipShowConfig horse_equip_show { get; set; }

    /// <summary>
    /// Shares its type with tl_pay_amount_n1 below; which of the two a piece of code reads decides
    /// which recharge activity it configures.
    /// </summary>
    [DescriptionAttribute("限时充值")]
    [CategoryAttribute("限时充值")]
    public TLPayAmountArrayConfig tl_pay_amount { get; set; }
    
    [CategoryAttribute("限时充值 N选1")]
    [DescriptionAttribute("限时充值 N选1")]
    public TLPayAmountArrayConfig tl_pay_amount_n1 { get; set; }

    [DescriptionAttribute("杂项参数")]
    [CategoryAttribute("杂项参数")]
    public MiscFactorConfig misc_factor { get; set; }

    [DescriptionAttribute("限时VIP冲级")]
    [CategoryAttribute("限时VIP冲级")]
    public TLVipLvUpArrayConfig tl_vip_lvup { get; set; }

    [DescriptionAttribute("农场")]
    [CategoryAttribute("农场")]
    public FarmConfig farm_config { get; set; }
    
    [DescriptionAttribute("战神塔")]
    [CategoryAttribute("战神塔")]
    public MarsTowerConfig mars_tower { get; set; }
   
    [DescriptionAttribute("限时活动通用配置")]
    [CategoryAttribute("限时活动通用配置")]
    public LimitTimeCommonConfig tl_common_config { get; set; }

    /// <summary>
    /// open_system and open_system_view share the category "系统开放" (system unlock), one holding the
    /// unlock settings and the other the unlock prompts.
    /// </summary>
    [CategoryAttribute("系统开放")]
    [DescriptionAttribute("系统开放")]
    public OpenSystemConfig open_system { get; set; }

    [DescriptionAttribute("系统开放提示")]
    [CategoryAttribute("系统开放")]
    public OpenSystemViewConfig open_system_view { get; set; }

    [DescriptionAttribute("衰减配置")]
    [CategoryAttribute("衰减配置")]
    public DeclineConfig decline { get; set; }

    /// <summary>
    /// Not created by the constructor, so this section is null on a new GameConfig.
    /// </summary>
    [CategoryAttribute("装备强化祝福值")]
    [DescriptionAttribute("装备强化祝福值")]
    public EquipEnchanceLuckyConfig equipEnchance_Lucky_config { get; set; }

    /// <summary>
    /// Not created by the constructor; quick_get_config is null until assigned. It is a different
    /// section from quick_buygrids_config.
    /// </summary>
    [DescriptionAttribute("快速购买")]
    [CategoryAttribute("快速购买")]
    public QuickGetItemConfig quick_get_config { get; set; }

    [DescriptionAttribute("御前比武")]
    [CategoryAttribute("御前比武")]
    public ImperialContestConfig imperial_contest { get; set; }

    [CategoryAttribute("等级基金")]
    [DescriptionAttribute("等级基金")]
    public LevelFundConfig levelfund_config { get; set; }

    [DescriptionAttribute("登录送礼")]
    [CategoryAttribute("登录送礼")]
    public LoginGiftConfig logingift_config { get; set; }

    [CategoryAttribute("翅膀")]
    [DescriptionAttribute("翅膀")]
    public WingConfig wing_config { get; set; }

    [CategoryAttribute("边境boss")]
    [DescriptionAttribute("边境boss")]
    public BorderBossConfig borderboss_config { get; set; }

    [CategoryAttribute("神兵")]
    [DescriptionAttribute("神兵")]
    public GodWeaponConfig godweapon_config { get; set; }

    /// <summary>
    /// Not created by the constructor; country_war stays null, while the related country_melee
    /// section does get an instance.
    /// </summary>
    [CategoryAttribute("国战")]
    [DescriptionAttribute("国战")]
    public CountryWarConfig country_war { get; set; }

    [DescriptionAttribute("三国混战")]
    [CategoryAttribute("三国混战")]
    public CountryMeleeConfig country_melee { get; set; }

    [DescriptionAttribute("御剑池")]
    [CategoryAttribute("御剑池")]
    public SwordPoolConfig sword_pool_config { get; set; }

    [DescriptionAttribute("单次充值返利")]
    [CategoryAttribute("单次充值返利")]
    public SinglePayConfig single_pay { get; set; }

    [DescriptionAttribute("消耗元宝返利")]
    [CategoryAttribute("消耗元宝返利")]
    public CostAmountConfig cost_amount_award { get; set; }

    [DescriptionAttribute("限时物品兑换")]
    [CategoryAttribute("限时物品兑换")]
    public TimeLimitItemExchangeConfig time_limit_item_exchange { get; set; }

    [CategoryAttribute("月签到")]
    [DescriptionAttribute("月签到")]
    public MonthSignConfig month_sign_config { get; set; }

    [DescriptionAttribute("Vip等级邮件奖励")]
    [CategoryAttribute("Vip等级邮件奖励")]
    public VipLevelRewardConfig vip_level_reward_config { get; set; }

    [DescriptionAttribute("任务集市邮件奖励")]
    [CategoryAttribute("任务集市邮件奖励")]
    public TaskMarketRewardConfig task_market_reward_config { get; set; }

    [CategoryAttribute("坐骑培养战斗力计算参数")]
    [DescriptionAttribute("坐骑培养战斗力计算参数")]
    public HorseTrainFightValueConfig horse_train_fight_value_config { get; set; }

    [CategoryAttribute("跨服竞技场1v1")]
    [DescriptionAttribute("跨服竞技场1v1")]
    public Cross1V1Config cross_1v1_config { get; set; }

    [CategoryAttribute("跨服竞技场3v3")]
    [DescriptionAttribute("跨服竞技场3v3")]
    public Cross3V3Config cross_3v3_config { get; set; }

    /// <summary>
    /// Holds channel priority settings; how the priorities are compared is decided by the code that
    /// reads this section.
    /// </summary>
    [CategoryAttribute("渠道优先级")]
    [DescriptionAttribute("渠道优先级")]
    public ChannelPriority channel_priority { get; set; }

    [CategoryAttribute("月卡充值积分")]
    [DescriptionAttribute("月卡充值积分")]
    public MonthCardScoreConfig monthcardscore_config { get; set; }

    [DescriptionAttribute("幸运大转盘")]
    [CategoryAttribute("幸运大转盘")]
    public LuckyWheelAwardConfig lucky_wheel_config { get; set; }

    [CategoryAttribute("限时充值返现元宝")]
    [DescriptionAttribute("限时充值返现元宝")]
    public TLPayBackAmountArrayConfig tl_pay_backamount { get; set; }
    
    [DescriptionAttribute("福运红包")]
    [CategoryAttribute("福运红包")]
    public LuckRedEnvelopeConfig luck_red_envelope { get; set; }

    [CategoryAttribute("灵脉配置")]
    [DescriptionAttribute("灵脉配置")]
    public SpiritualPulseConfig spiritual_pulse { get; set; }
    
    [DescriptionAttribute("应用宝礼包配置")]
    [CategoryAttribute("应用宝礼包配置")]
    public YingYongBaoAwardConfig yyb_award_config { get; set; }

    [CategoryAttribute("限时累计充值积分")]
    [DescriptionAttribute("限时累计充值积分")]
    public TLPayBackIntegralConfig tl_payback_integral { get;  set; }

    [CategoryAttribute("宠物配置")]
    [DescriptionAttribute("宠物配置")]
    public ToyConfig toy_config { get; set; }

    [CategoryAttribute("华容道")]
    [DescriptionAttribute("华容道")]
    public RoomEscapeConfig room_escape { get; set; }

    /// <summary>
    /// The type name is spelled as declared; any reference to this type must use the same spelling.
    /// </summary>
    [CategoryAttribute("渠道版署特殊功能开关")]
    [DescriptionAttribute("渠道版署特殊功能开关")]
    public SpcecialSystemOpen special_system_open { get; set; }
}

/// <summary>
/// ExpandableObjectConverter lets a property grid show this object as an expandable node, so the
/// items array inside it can be edited in place.
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class ItemsConfigArray
{
    /// <summary>
    /// Leaves items null; an unset list and an empty array are therefore different states that
    /// readers may need to tell apart.
    /// </summary>
    public ItemsConfigArray()
    {
    }

    /// <summary>
    /// Each element is one item entry; order and length are whatever the editor or the loader
    /// supplies.
    /// </summary>
    [DescriptionAttribute("数组")]
    public ItemsConfig[] items { get; set; }
}

/// <summary>
/// One entry with an item ID, an amount, a rate and an icon; it is marked expandable so each field
/// can be edited separately.
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class ItemsConfig
{
    /// <summary>
    /// No defaults are set: id, count and rate start at 0 and icon starts as null.
    /// </summary>
    public ItemsConfig()
    {
    }

    /// <summary>
    /// ID of the item this entry refers to; 0 is the int default when it was never set.
    /// </summary>
    [DescriptionAttribute("道具ID")]
    public int id { get; set; }

    /// <summary>
    /// Number of the item given by this entry; nothing here checks for zero or negative values.
    /// </summary>
    [DescriptionAttribute("道具数量")]
    public int count { get; set; }

    /// <summary>
    /// Chance value for this entry. Its scale, such as percent or a larger base, is decided by the
    /// code that rolls it, not by this class.
    /// </summary>
    [DescriptionAttribute("机率")]
    public int rate { get; set; }

    /// <summary>
    /// Icon reference kept as text; it is null unless set.
    /// </summary>
    [DescriptionAttribute("图标")]
    public string icon { get; set; }

}

/// <summary>
/// Wraps a plain int array in a class so that an editor can expand it and so a section can be
/// replaced as one object. Used by delta_level_exp and pickup_item_notice.
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class IntArray
{
    /// <summary>
    /// Leaves data null, so a new IntArray holds no array until one is assigned.
    /// </summary>
    public IntArray() { }

    /// <summary>
    /// The raw values; their meaning comes from the property that holds this wrapper, for example
    /// item IDs in pickup_item_notice.
    /// </summary>
    [DescriptionAttribute("数组")]
    public int[] data { get; set; }
}
