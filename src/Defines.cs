/// <summary>
/// 好友类型
/// </summary>
public class RelationshipType
{
    public const int NONE = 0;
    public const int FRIENDS = 1;
    /// <summary>
    /// 黑名单
    /// </summary>
    public const int BLACK = 128;
    /// <summary>
    /// ENEMY is declared after BLACK but its value is 2, so in value order the codes are 0, 1, 2
    /// and then 128.
    /// </summary>
    public const int ENEMY = 2;
}
/// <summary>
/// 快捷键主ui快捷栏类型
/// </summary>
public class ShortcutElementType
{
    /// <summary>
    /// Counting starts at 0, so a zero value already means a skill and cannot stand for an empty
    /// slot.
    /// </summary>
    public const int PD_SKILL = 0;
    public const int PD_ITEM = 1;
    public const int PD_SOUL = 2;
}
/// <summary>
/// 帮助ActionType
/// </summary>
public class GuideActionType
{
    //玩家第一次进入游戏 向导
    public const int FirstLogin = 0;
    //第一次点击功能向导（英雄，技能，强化，任务 强化）
    public const int FreshMan = 1;
    //第一次点击 打开背包界面 （装备强化 ）
    public const int FirstEquip = 2;
    //第一次开始副本 向导 处理
    public const int FirstDungeon = 3;
    //第一次 开启技能界面 向导
    public const int FirstSkill = 4;
    //第一次 阶段副本 第一阶段成功之，弹窗提示现在可以选择其功能
    public const int FirstDungeonResult = 6;

    //1 受伤回血主界面     注册帮助接口的弹窗
    public const int FirstBlood = 7;

    //玩家第一次进入强化界面 向导  强化UI的每一个模块都进行一次提示
    public const int FirstEquipStrengthen = 8;

    //->以上为目前系统顺序为先技能 完成后战魂--》【截至完成】<-
    //玩家第一次到达 开启战魂功能时条件时 战魂 向导
    public const int FirstSoul = 9;

    //第一次点击装备  装备提升提示界面
    public const int FirstEquipSoul = 10;

    //强化界面开启锻造  第一次打开锻造界面  锻造界面 锻造和洗练两个功能的提示
    public const int FirstEquipForge = 11;

    //第一次点击小技能的 自动战斗接口
    public const int FirstAutoFight = 12;


    //装备达到一定品阶之后 第一次提示 装备进阶界面
    public const int FirstEquipConbine = 13;

    //第一次进入阵法界面
    public const int FirstSoulDeploy = 14;

    //第一次开启占星界面
    public const int FirstStars = 15;

    //第一次开启个人系统天书界面
    public const int FirstERSkyBook = 16;

    //第一次 到达  VIP功能开启了 向导
    public const int FirstVIP = 17;

    //第一次到达   藏宝图功能开启了，第一次开启  藏宝图界面和十字星界面 向导
    public const int FirstTreasury = 18;

    //铠甲达到幻化界面后 第一次打开 幻化界面 进行出鉴
    public const int FirstPushEquip = 19;

    //到达 战神殿 第一次打开 战神殿界面
    public const int FirstSoulTemple = 20;

    //打开战魂界面  点击升级的时候  弹出 战魂提示界面
    public const int FirstSoulUp = 21;
    //到达随机洗练条件  自动弹出 提示
    public const int FirstEquipRandomP = 22;

    //游戏中第一次 弹出摇杆操作 提示
    public const int FirstUesTouch = 23;

    //进入游戏后 弹出NPC对话界面
    public const int FirstDialogue = 24;

    //到达羽翼条件 【载入指引】
    public const int FirstWing = 25;

    //最大id
    public const int Max = 64;

    //----------以下为弹窗显示的文本----------
    public const string ClickQuestAccBtnStr = "单击接取按钮,接取任务";
    /// <summary>
    /// These are the texts shown in guide pop-ups. Most of them pair the control to press with the
    /// result, split by a comma, as in the button text followed by what it opens.
    /// </summary>
    public const string ClickQuestCompleteBtnStr = "单击提交按钮,交付任务";
    public const string ClickQuestAutomoveBtnStr = "单击寻路按钮,自动寻路";
    public const string ClickQuestTalkBtnStr = "单击继续按钮,继续对话";
    /// <summary>
    /// This and OpenBagStr both open the bag, but they name different controls. The texts are not
    /// interchangeable.
    /// </summary>
    public const string ClickBagStr = "单击人物按钮,打开背包";
    public const string OpenBagStr = "单击角色头像,打开背包";
    /// <summary>
    /// It has the same text as ClickPushEquipStr, so a change to one wording does not carry over to
    /// the other.
    /// </summary>
    public const string SelectEquipStr = "单击装备";
    public const string ClickEquipCombineStr = "单击进阶";
    public const string ClickEquipRandomstr = "单击洗练";
    public const string ClickEquipStrengthenStr = "单击强化";
    public const string ClickEquipStr = "单击穿戴装备";
    public const string ClickCloseBtnStr = "单击关闭";
    public const string ClickStars = "单击占星";
    public const string ClickStarsTL = "单击贪狼";
    public const string ClickERSkyBook = "单击天书";
    public const string ClickERSkyBookStudy = "单击领悟";
    public const string ClickChallegeBtnStr = "单击可挑战按钮,选择该副本";
    public const string GotoMapStr = "单击进入关卡按钮,进入副本";
    public const string ClickCardBtnStr = "单击任意纸牌,获取额外奖励";

    /// <summary>
    /// It points at the same avatar control as OpenBagStr but names a different result, the
    /// function bar.
    /// </summary>
    public const string OpenFuncUIStr = "单击角色头像,打开功能栏";
    public const string OpenSkillStr = "单击技能,打开技能界面";
    public const string StudySkillStr = "单击学习按钮,学习该技能";
    public const string UpSkillStr = "单击升级按钮,升级该技能";
    public const string ShorttCutStr = "单击热键标签,查看快捷键设置";
    /// <summary>
    /// Unlike most of these texts, this one describes an action and names no button to press.
    /// </summary>
    public const string UseSkillBtnStr = "使用技能进行技能攻击";
    public const string UseTaskTrackStr = "单击任务目标,进行任务追踪";
    public const string UseBloodStr = "受到伤害时,单击血瓶进行补血";

    public const string OpenEquipStrengthenStr = "单击打造,打开打造界面";
    public const string EquipStrengthenUpStr = "单击强化按钮,进行强化";
    public const string OpenEquipForgeStr = "单击锻造标签";
    public const string EquipQualityUpStr = "单击锻造按钮";
    public const string EquipRandomStr = "单击洗练按钮";

    public const string ClickSoulStr = "单击战魂";
    public const string ClickUseSoulStr = "单击使用战魂";
    public const string GotoSoulFaceStr = "单击战魂按钮,进入战魂界面";
    public const string GotoSoulUpFaceStr = "单击培养标签";
    public const string ClickSoulTabStr = "单击战魂标签";
    public const string ClickSoulUpBtnStr = "单击升级按钮,提升战魂等级";
    public const string ClickPlaySoulStr = "单击战魂变身按钮,提升战斗力";

    public const string ClickSoulDepleyStr = "单击阵法";
    public const string ClickSoulDepleyFaceStr = "单击阵法,进入炼阵界面";
    public const string ClickUpSoulDepleyStr = "单击炼阵";

    public const string ClickAutoFighstr = "单击使用自动战斗";

    public const string ClickVIPStr = "单击VIP卡";
    public const string ClickUseVIPStr = "单击使用VIP卡";
    public const string ClickCheckVIPStr = "单击查看特权";

    public const string ClickAwardStr = "单击领奖";

    public const string ClickTreasuryStr = "单击藏宝图";
    public const string ClickUseTreasuryStr = "单击使用藏宝图";

    public const string ClickPushEquipStr = "单击装备";

    public const string ClickSoulTempleStr = "单击战神殿";
    public const string ClickSoulTempleBtnStr = "单击太庙祭魂";
    public const string ClickSureBtnStr = "单击确定";
    public const string ClickgetSoulBtnStr = "单击兑换";
    public const string GotoSoulPreviewFaceStr = "单击兑换标签";

    /// <summary>
    /// Along with ClickOkStr, this text tells the player how to move and attack. Neither names a
    /// click.
    /// </summary>
    public const string ClickTouchStr = "摇杆控制角色移动";

    public const string ClickOkStr = "使用大键进行普通攻击";

    public const string ClilckReplaceAttriStr = "单击替换属性按钮";

    public const string GotoWingFaceStr = "单击羽翼按钮,进入羽翼界面";

    public const string ClickOnWingStr = "单击展翼按钮";

    /// <summary>
    /// Its value, 2401, lies far above Max (64), so unlike the action codes in this class it is not
    /// a guide action id.
    /// </summary>
    public const int SoulGuideItem_ID = 2401;
}
/// <summary>
/// 布阵顺序
/// </summary>
public class SoulDeployPos
{
    /// <summary>
    /// Positions run from 0 to 5 in the declared order, so a valid position p satisfies 0 &lt;= p
    /// &lt; MAX_POS.
    /// </summary>
    [EditorEnum("青龙")]
    public const int GreeGragon = 0;
    [EditorEnum("白虎")]
    public const int WhiteTiger = 1;
    [EditorEnum("朱雀")]
    public const int RedBird = 2;
    [EditorEnum("玄武")]
    public const int BlackTortoise = 3;
    [EditorEnum("麒麟")]
    public const int Kylin = 4;
    [EditorEnum("凤凰")]
    public const int Phoenix = 5;
    /// <summary>
    /// This is the count of positions, one past the last (Phoenix, 5), so it can size a
    /// per-position array.
    /// </summary>
    public const int MAX_POS = 6;
}
