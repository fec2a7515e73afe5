/*
 * Drives the main in-game HUD: the player and target frames, the quest tracker, buff icons,
 * shortcut buttons, and the panels that appear only on certain maps. One live instance is kept in
 * the static instance_, which is set in Awake and cleared in OnDestroy. Static wrappers use it
 * only when it is non-null. Awake subscribes handlers to player, activity, chat and world events,
 * then InitData copies the current player state into labels and bars and calls
 * OnDetailUIAfterLoadLevel to switch map-specific panels on or off. Update polls what has no
 * event: radar, low-HP blinking, bottle cooldown, activity countdowns and the treasure and PVP
 * timeouts. The quest tracker keeps up to three QuestReference entries in QuestStack, mirrored row
 * by row in QuestCbs, quests and questTypes.
 */
using ICSharpCode.SharpZipLib.Checksums;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class MianFaceUI : MonoBehaviour, IUIEntry
{
    /// <summary>
    /// Compared against Time.time differences in TreasureUpdate, so it counts seconds: the treasure
    /// shortcut hides 300 seconds after OnEventUseTreasury shows it.
    /// </summary>
    private const int TREASURE_DELAY_TIME = 300;
	/// <summary>
	/// Added to GameTimer.mtime, which is in milliseconds (UpdateContestSecond divides it by 1000),
	/// so the kill-combo prompt stays up for 3 seconds after each combo change.
	/// </summary>
	private const int BeheadsDisplayTime = 3000;
    /// <summary>
    /// Fixes both the length of GroupDugeonGoalLabel and the most gather goals SetGroupGungeonGoal
    /// will show; extra config entries past four are not displayed.
    /// </summary>
    public const int GROUPDUNGEON_MAX_GOAL_COUNT = 4;

    /// <summary>
    /// Map-state slot read through World.GetMapState for the Ares tower level; the label shows the
    /// stored value plus one, so a stored 0 reads as level 1.
    /// </summary>
    private const int ARES_TOWER_LEVEL_MAPFLAG_INDEX    = 2;
    /// <summary>
    /// Same slot number as the Ares tower index; OnMapStateChanged tests the map type before
    /// reading either, so the two uses never meet on one map.
    /// </summary>
    private const int ROOM_ESCAPE_LEVEL_MAPFLAG_INDEX   = 2;

    /// <summary>
    /// Keys for SetPushShortCutActive; each value selects exactly one shortcut button, and the
    /// numeric values are not used as indexes anywhere here.
    /// </summary>
    public enum UIGridType
    {
        ExitDungeon = 0,
        FightRecord = 1,
        MysteryShop = 2,
        ContestFixtures = 3,
        IbVipScale = 4,
        HeavenlyLuck = 5,
        ResistEnemy = 6,
        ResistEnemyFestival = 7,
        HolidayActivity = 8,
        CrossServerActivity = 9,
    }
    public UILabel MpName;
    public UILabel selectname;
    public UILabel MpLevel;
    public UILabel selectlevel;
    public UILabel MpMoney;
    public UISprite MpCamp;
    public UISprite selectcamp;
    public UISprite MpBlood;
    public UISprite selectblood;
    public UISprite UIhead;
    public UILabel Hp;
    public UILabel selecthp;
    public UISprite selecthead;

    public UISprite LowHpPrompt;
    /// <summary>
    /// True while HP is nonzero and at or below one fifth of max HP; UpdateLowHpPrompt reads it
    /// each frame to run or stop the red blinking overlay.
    /// </summary>
    private bool isInLowHp = false;
    /// <summary>
    /// Latches after one automatic bottle so the auto-use in BasePropertyChanged fires once per
    /// drop; it is cleared only when an HP update shows HP rising.
    /// </summary>
    private bool isUsedHp = false;                   //低血时使用 只能使用一次的标识
    /// <summary>
    /// Current phase of the low-HP blink; flipped every 400 ms to alternate the fade direction.
    /// </summary>
    private bool isLowHpIn = false;
    /// <summary>
    /// GameTimer.mtime of the last blink phase flip, in milliseconds.
    /// </summary>
    private int LowHpPromptTime;

    public Transform SelectTf;

    public UIGrid TargetOperateGrid;
    public GameObject GroupInviteButton;

    GameObject ItemTipTf;
    GameObject EquipTipTf;
    GameObject CompareEquipTipTf;
    public UILabel MapName;

    /// <summary>
    /// Full-HP x scale of the player blood bar, read from the sprite once in InitData; the bar is
    /// this width times Hp/MaxHp.
    /// </summary>
    private float BloodLength = 0;
    /// <summary>
    /// Full-HP x scale of the target blood bar, captured in InitData before any target is shown.
    /// </summary>
    private float selectcrBloodLength = 0;
    /// <summary>
    /// Role whose HP, MAXHP and CAMP changes are routed to SelectBasePropertyChanged; the handler
    /// must be unregistered from the old role before this is replaced or nulled, and OnDestroy
    /// unregisters it too.
    /// </summary>
    private ClientRole selectcr_;

    public GameObject shortcutTf;

    public GameObject TeamMemberView;
    public TeamHeadUI TeamMemberOne;
    public TeamHeadUI TeamMemberTwo;
    public TeamHeadUI TeamMemberThree;

    public MainFaceFuncBt funButton_;
    public GameObject FuncObj_;
    public MianFaceSkillCtrl[] skillCtrl_;

    public GameObject fullscreenUI;
    public UILabel addHpCount;

    public BoxCollider PlayerHeadCollider;
    public UILabel mailLabel_;

    //ncaw
    public UICheckbox[] QuestCbs = new UICheckbox[3];
    /// <summary>
    /// Row i of quests and questTypes belongs to QuestStack[i], and row i+1 is the trace index sent
    /// to the server for that quest.
    /// </summary>
    public UILabel[] quests = new UILabel[3];
    public UILabel[] questTypes = new UILabel[3];
    /// <summary>
    /// Ordered list of at most three tracked quests; index 0 is the top row. KeepQuestMaxCount and
    /// UpdateQuestListText both trim it back to three.
    /// </summary>
    public List<QuestReference> QuestStack = new List<QuestReference>();
    public GameObject HideParent;
    public Collider co_;

    public UIGrid bottomOperateGrid;

    public TreasuryIcon treasure_obj_;
    /// <summary>
    /// Refid of the item behind the treasure shortcut; -1 means no treasure is pending and
    /// OnUseTreasureItem does nothing.
    /// </summary>
    private int treasure_refid = -1;
    /// <summary>
    /// Time.time in seconds when the treasure shortcut was last shown; TreasureUpdate hides it once
    /// TREASURE_DELAY_TIME has passed since then.
    /// </summary>
    private float treasure_start_time_ = 0.0f;

    public MainFaceCountryWar mainFaceCountryWar;
    public MainFaceCountryMelee mainFaceCountryMelee;
    /// <summary>
    /// Static so it survives scene changes; SetServerAnnounced opens the announcement window once
    /// when this is set and an announcement exists, then clears it.
    /// </summary>
    public static  bool NeedDisplayServerAnnounced = false;

	public GameObject MPHeadobj;
    public Camera camera_;

    public GameObject TouchObj;  //新手指导用触屏特效
    public Transform questBK_;
    /// <summary>
    /// Activated only while QuestStack has entries, so its child images appear only with a
    /// non-empty tracker.
    /// </summary>
    public Transform questBK_target;//给一个空的目标用来决定 问号图片用
    public GameObject taskcontrol;
    /// <summary>
    /// Instance of the tracker notice effect, loaded once on demand by OpenTaskTraceNotice and
    /// later just shown or hidden.
    /// </summary>
    private GameObject TaskNotice_;
    public Transform TaskNoticeTF_;

    //血瓶
    public UISprite Blood_CD;
    public UILabel Blood_CD_time;

    //聊天
    public UILabel ChatButtonText;

    //自动战斗
    public GameObject ButtonAutoFight;
    //退出副本
    public GameObject ButtonExitDungeon;
    public GameObject AddHpBtn;

    //灵魂工坊
    public GameObject SoulFactoryBtn;
    //神秘商人
    public GameObject ButtonMysteryShop;
    //竞技场对阵表
    public GameObject ButtonContestFixtures;
    //VIP返点活动
    public GameObject ButtonVipIbScale;
    //能量补充
    public GameObject ButtonHeavenlyLuck;
    //免费补充
    public GameObject ButtonResistEnemy;
    //节日免费补充
    public GameObject ButtonResistEnemyFestival;
    //节日活动
    public GameObject ButtonHolidayActivity;
    
    //跨服活动
    public GameObject ButtonCrossServer;

    public UISprite StartAut0Fight;
    public GameObject AutoFightSprite;
    public GameObject AutoPathSprite;

    //小地图控件
    public GameObject MinimapObjectContainer;
    public GameObject MapSpriteObject;
    public GameObject minmap;   //主界面的小地图，关闭此界面时需要关闭
    public GameObject minmapBtn;   //main小地图按钮
    public MeshRenderer RadarRender;
    public Transform UIGridParent_;


    public UILabel LabelPos;

    //战场器灵BUFF信息
    public GameObject BuffOne;
    public UISprite BuffBackgroundOne;
    public UISprite BuffIconOne;

    public GameObject BuffTwo;
    public UISprite BuffBackgroundTwo;
    public UISprite BuffIconTwo;

    public GameObject BuffThree;
    public UISprite BuffBackgroundThree;
    public UISprite BuffIconThree;

    public GameObject BuffFour;
    public UISprite BuffBackgroundFour;
    public UISprite BuffIconFour;

    //战场匹配
    public UILabel MatchTimeLabel;
    //国王保卫
    public GameObject KingRefenceObject;
    public UISprite KingHead;
    public UISprite KingHp;
    public UILabel KingRefenceWave;
    public UILabel KingEnemyLeft;
    /// <summary>
    /// Full-HP x scale of the king defence bar, captured in InitData.
    /// </summary>
    private float KingBloodLengh = 0;
    public GameObject KingRefenceMoveObject;
    public GameObject KingRefenceButton;
    /// <summary>
    /// Slide distance for the king defence panel; its sign flips after each slide, so successive
    /// clicks move the panel out by -360 and back by +360.
    /// </summary>
    float kingDefencePosOffset = -360f;    //界面左右滑动的offset
    /// <summary>
    /// Cleared while a slide tween runs and set again by the tween's finish callback, so clicks
    /// during an animation are ignored.
    /// </summary>
    bool isMoveKingDefence = true;
    //世界boss
	public GameObject WorldBossObject;
    public GameObject WorldBossMoveObject;
    public GameObject BtnRecord;
	public GameObject WorldBossButton;

	public UISprite WorldBossHp;
    public UISprite WorldBossHead;
    public UILabel WorldBossScoreLbl;       //总积分    
    public UILabel WorldBossBloodNumLbl;    //怪物血量（绝对值）
    public UILabel WorldBossTimeLeftLbl;	  //战胜怪物的秒数    

	/// <summary>
	/// Full-HP x scale of the world boss bar, captured in InitData.
	/// </summary>
	private float WorldBossLengh = 0;

    //王战
    public GameObject WarlordsObject;
    public UILabel SelfScoreLable;
    public UILabel TargetScoreLable;
    public UILabel MyScoreLable;
    public UILabel LeftTimeLable;
    public GameObject BeheadsPromptObject;
    public UILabel BeheadCountLabel;
    /// <summary>
    /// GameTimer.mtime deadline in milliseconds after which Update hides the combo prompt.
    /// </summary>
    int BeheadDispearTime = 0;
    //王战界面移动变量
    public GameObject WarlordsMoveObject;
    public GameObject WarlordsButton;
    /// <summary>
    /// Same flip-on-each-slide scheme as kingDefencePosOffset, for the warlords panel.
    /// </summary>
    float WarlordPosOffset = -360f;    //界面左右滑动的offset
    bool isMoveWarlords = true;

    //副本目标
    public GameObject DungeonGoalObject;
    public GameObject DungeonGoalMoveObject;
    public GameObject DungeonGoalButton;
    public UILabel DungeonGoalLabel;
    /// <summary>
    /// Same flip-on-each-slide scheme, for the dungeon goal panel.
    /// </summary>
    float dungeonGoalPosOffset = -360f;    //界面左右滑动的offset
    bool isMovedungeonGoal = true;
    public PushClientItemUI pushClientItemUI;
    public PushActivityUI PushActivityUI;
    public UIGrid shortcutGrid;

    /// <summary>
    /// Pool of activity push widgets; the scene's PushActivity is added first in InitData and
    /// PushActivityOpen clones more when every widget is busy.
    /// </summary>
    private List<PushActivityUI> PushActivitys = new List<PushActivityUI>();


    //副本
    public PushActivityUI PushActivity;
    public UIAnchor anchorBottomLeft;
    public UIAnchor anchorTopRight;

    public GameObject joyStick2;
    public EasyJoystick joyCtrl2;
    public SphereCollider joySC;

    public Transform guidTransform;


    public GameObject GroupDungeonObject;
    /// <summary>
    /// One label per gather goal, up to GROUPDUNGEON_MAX_GOAL_COUNT rows.
    /// </summary>
    public UILabel[] GroupDugeonGoalLabel = new UILabel[GROUPDUNGEON_MAX_GOAL_COUNT];
    public UILabel GroupDungeonMonsterGoal;


    //領土爭奪
    public GameObject TerritoryObject;
    public UILabel TerritoryFlagHp;
    public GameObject TerritoryButton;
    public UIGrid UIGridSecond;
    /// <summary>
    /// Seconds between territory scoring ticks for the current map; 0 turns the countdown off in
    /// SetGroupTerritoryOccInfo and UpdateTerritory.
    /// </summary>
    int TerritoryScoreInteval = 0;
    public UILabel[] TerritoryNameLabel = new UILabel[4];
    public UILabel[] TerritoryScoreLabel = new UILabel[4] ;
    public UILabel[] TerritoryRankLabel = new UILabel[4];
    public GameObject TerritoryLeftInfo;
    public GameObject TerritoryOccInfo;
    public UILabel TerritoryTimeLeft;
    public GameObject TerritoryRankInfo;
    public UILabel TerritoryOccLabel;

	//TopLeft
    public GameObject TopLeftParent_;
    public UISprite Icon_;
    public UILabel OnhorseLabel;
    public GameObject Horsenotice;

    public UILabel AresLevelLabel;
    public GameObject btnPVPIcon;
    public TweenColor btnPVPTeenColor;
    /// <summary>
    /// XYTime.ServerTick after which UpdatePVPIcon clears the pending PVP request.
    /// </summary>
    uint pvpTimeOut = 0;
    public GameObject EscortBtn;

    //Team Request
    public GameObject GroupInviteListButton;

    //contest
    public GameObject ContestKempObject;
    /// <summary>
    /// GameTimer.mtime when the current contest countdown began.
    /// </summary>
    private int ContestSecondStartTime = 0;
    /// <summary>
    /// Seconds on the contest countdown at ContestSecondStartTime.
    /// </summary>
    private int ContestSecondCount = 0;
    private int ContestTimeCode = 0;       //对应一个LanguageDefineId

    //勇闯王城->各级顶号
    public UISprite effect_binfu;
    public Transform EffectParent;
    private GameObject BecomeKingEffect;
    private GameObject KingLandedEffect;
    private GameObject KingSpecialEffect;
    private GameObject OfficialChangedEffect;
    /// <summary>
    /// Scale applied by OnEffectLoad to whichever effect finished loading; reset there on every
    /// call before the key picks the final value.
    /// </summary>
    private Vector3 kingSpecialEffectScale;

    public UILabel SeverTime_;
    public UILabel Systemname_;
    public UILabel Systemdesc;
    public UISprite SysteIcon_;
    public GameObject NewSysTemParent_;
    private GameObject NewSystemEffect;

    public GameObject ServerAnnnoucedObject;

    //CrossBattle
    public GameObject CrossBattleObject;
    public UILabel MyCrossBattleRank;
    public UILabel MyCrossBattleRate;
    public UILabel MyCrossBattleLeftTime;
    public UITexture CrossBattleMatchIcon;
    private GameObject CrossBattleMatchingEffect;
    public UILabel CrossBattleMatchingLabel;
    public GameObject CrossBattleMoveObject;
    public GameObject CrossBattleButton;
    bool isMoveCrossBattle = true;
    float CrossBattleOffset = -360.0f;

    //逃离密室
    public GameObject roomEscapeObject;
    public UILabel lblRoomEscapeLevel;
    public UILabel lblRoomEscapeCountDown;
    /// <summary>
    /// Countdown for the current room escape level; created on entering the map or on a level
    /// change, and read once a second by UpdateRoomEscape.
    /// </summary>
    private CDObject roomEscapeCountDown;

    /// <summary>
    /// The single live HUD; static callers test it before use because it is null before Awake and
    /// after OnDestroy.
    /// </summary>
    public static MianFaceUI instance_ = null;
    /// <summary>
    /// IUIEntry member; this HUD always reports 0.
    /// </summary>
    public int GetDefineID()
    {
        return 0;
    }

    /// <summary>
    /// Registers static handlers that check instance_ themselves, so they can be hooked before any
    /// HUD exists and keep working across HUD rebuilds. FuncOpen is tied to base function id 110.
    /// </summary>
    public static void Initialize()
    {
        MainPlayer.TeamMemberChanged += new Action(OnTeamMemberChanged);
        FuncOpenDefine.RegBaseFuncOpenEvent(new Action<int>(FuncOpen), new int[1] { 110 });
    }

    /// <summary>
    /// Sets instance_ before anything else so the static calls made during InitData find this
    /// instance. Every subscription made here has a matching removal in OnDestroy; keep the two
    /// lists in step when adding events.
    /// </summary>
    void Awake()
    {
        instance_ = this;
        //---event handles
        MainPlayer.AmountChangedEvent += new Action(OnAmountChanged);
        MainPlayer.Instance.OnEventPlayerName += new Action(OnNameChanged);
        MainPlayer.Instance.RegBasePropertyHandler(new Action<ClientRole, int, object>(BasePropertyChanged),
            (int)PropertyDefine.TYPE.BASE_STYLE, (int)PropertyDefine.TYPE.LEVEL,
            (int)PropertyDefine.TYPE.HP, (int)PropertyDefine.TYPE.MAXHP,
            (int)PropertyDefine.TYPE.CAMP, (int)PropertyDefine.TYPE.HP_BOTTLE,
            (int)PropertyDefine.TYPE.EXPERIENCE, (int)PropertyDefine.TYPE.MONEY,
            (int)PropertyDefine.TYPE.HONOR,
            (int)PropertyDefine.TYPE.FIGHT_VALUE, (int)PropertyDefine.TYPE.VIP_LEVEL,
            (int)PropertyDefine.TYPE.MILITARY_ORDERS, (int)PropertyDefine.TYPE.WARLORD_COMBOCOUNT,
            (int)PropertyDefine.TYPE.COUNTRY_POSITION_KING, (int)PropertyDefine.TYPE.REPUTATION
            , (int)PropertyDefine.TYPE.MONTH_CARD_SCORE);

        MainPlayer.OnQuestAcceptEvent += OnQuestChange;
        MainPlayer.OnQuestStatusChangeEvent += OnQuestChange;

        MainPlayer.OnQuestCancelEvent += OnQuestSubmit;
        MainPlayer.OnQuestSubmitEvent += OnQuestSubmit;
        MainPlayer.OnEvent_TurnSoul += OnTurnSoul;
        MainPlayer.OnEvent_AutoFight += OnEventAutoFight;
        MainPlayer.OnEvent_AutoPath += OnEventAutoPath;
        XYRoleMotionAnimator.OnPlaySlowAniEvent += SetAniSpeed;
        // The auto-path and auto-fight events fire only on change, so the indicators are brought
        // in line with the current state once here.
        OnEventAutoPath(MainPlayer.Instance.IsAutoPathFinding);
        OnEventAutoFight(MainPlayer.Instance.IsAutoFighting);
        MainPlayer.OnObtainNewItemAction += OnNewItemToBag;
        Treasury.OnEventUseTreasury += OnEventUseTreasury;
        MainPlayer.OnSlideBottleEvent += OnSlideBottleEvent;

        MainPlayer.Instance.BuffAdded += OnBuffChanged;
        MainPlayer.Instance.BuffRemoved += OnBuffChanged;

        GameData.SelectedTargetChanged += OnSelectedTargetChanged;

        ActivityData.OnKingDefence += SetKingRefence;
        ActivityData.OnKingRefenceWaveChange += SetKingRefenceWave;
        ActivityData.OnWorldBoss += OnWorldBossBlood;
        ActivityData.OnWorldBossRank += OnOpenWorldBossRank;

        MainPlayer.MailHavenoReadMailEvent += OnHaveUnReadMail;

        MainPlayer.OnSoulChanged += OnSoulPropertyChange;

        MainPlayer.vipCardUseEvent += OnVipCardUse;
        ActivityManager.OnEvent_ActivityOpen += PushActivityOpen;

        ActivityData.OnWarlordScoreChanged += UpdateWarlordsInfo;
        ActivityData.OnGroupDungeonDataChanged += SetGroupGungeonGoal;
        ActivityData.OnGroupTerritoryFlagInfo += SetGroupTerritoryFlagInfo;
        ActivityData.OnGroupTerritoryOccupy += SetGroupTerritoryOccInfo;
        ActivityData.OnGroupTerritoryThreeRank += SetGroupTerritoryRankInfo;

        Chat.OnNewChatMessgage += GetNewChatMessaget;
        MainPlayer.Instance.OnHorseEvent += ChangeHorse;
        World.MapStateChanged += OnMapStateChanged;
        MainPlayer.OnPVPDataChg += OnPVPDataChg;

        ActivityData.OnEventInterceptMsg += OnEventInterceptMsg;
        MainPlayer.GroupInviteChanged += OnInviteListChanged;

        //contest
        ActivityData.OnContestMyScoreChanged += UpdateContestFirstInfo;
        ActivityData.OnContestTryoutRemainTime += OnContestTryoutTime;
        ActivityData.OnContestReadyRemainTime += OnContestReadyTime;
        ActivityData.OnContestFightRemainTime += OnContestFightTime;

        //NCAW
        MainPlayer.Instance.OnEventGroup += UpdateGroupInfo;

        MainPlayer.Instance.GuideFlagChanged += CheckNewSystem;

        MainPlayer.OnCrossBattleDataChanged += UpdateCrossBattleInfo;
        ActivityManager.OnEvent_ScheduledChanged += OnEventCrossServerChanged;
        // Runs after all subscriptions, so changes that arrive while the labels are being filled
        // already reach their handlers.
        InitData();
    }

    /// <summary>
    /// Converts the head sprite's world position to screen coordinates with the HUD camera; with no
    /// live HUD it returns Vector3.zero.
    /// </summary>
    public static Vector3 GetMianHeadUIpos()
    {
        if (instance_)
        {
            return instance_.camera_.WorldToScreenPoint(instance_.UIhead.transform.position);
        }
        else
        {
            return Vector3.zero;
        }
    }

    /// <summary>
    /// Copies current player state into the HUD. The four full-bar widths are read first because
    /// the later OnDetailUIAfterLoadLevel call resets king and boss bars to them.
    /// </summary>
    void InitData()
    {
        HidePlayerMenuOperate();

        // These must be read while the sprites still have their prefab scale; reading them after a
        // bar has been shrunk would make that shrunk width the new full width.
        selectcrBloodLength = selectblood.transform.localScale.x;
        KingBloodLengh = KingHp.transform.localScale.x;
        WorldBossLengh = WorldBossHp.transform.localScale.x;
        BloodLength = MpBlood.transform.localScale.x;

        // Shows or hides the mail badge from the current unread count.
        OnHaveUnReadMail(MainPlayer.Instance.mail_unreadcount);

        InitStackQuestList();

        MpName.text = MainPlayer.Instance.Name;
        MpMoney.text = MainPlayer.Instance.amount.ToString();
        MpLevel.text = MainPlayer.Instance.Level.ToString();
        MpCamp.spriteName = ClientRole.CampUIname(MainPlayer.Instance.Camp);
        MpCamp.enabled = !string.IsNullOrEmpty( MpCamp.spriteName);
        
        string hp_str = GlobalFun.CountFormatSupper(MainPlayer.Instance.Hp);
        string max_hp_str = GlobalFun.CountFormatSupper(MainPlayer.Instance.MaxHp);

        Hp.text = string.Format("{0}/{1}", hp_str, max_hp_str);

        UIhead.spriteName = ClientRole.HeadUIname(MainPlayer.Instance.Occupation);
        
        Vector3 scale = MpBlood.transform.localScale;
        // Example: BloodLength 1, Hp 300 and MaxHp 1200 give 0.25. MaxHp 0 gives a 0.01 stub
        // instead of dividing by zero.
        scale.x = (MainPlayer.Instance.MaxHp == 0) ? 0.01f : BloodLength * ((float)MainPlayer.Instance.Hp / MainPlayer.Instance.MaxHp);
        // A zero width becomes 0.01 so the bar keeps its place on screen with no visible length.
        scale.x = (scale.x == 0)? 0.01f :scale.x;           //血量为零也不消失，保持栏位只是没有长度
        // After the floor above, only products strictly between 0 and 0.01 hide the bar:
        // BloodLength 1, Hp 4 and MaxHp 1000 give 0.004, which is hidden.
        MpBlood.gameObject.SetActive(scale.x >=0.01f);
        
        MpBlood.transform.localScale = scale;

        addHpCount.text = MainPlayer.Instance.HpBottle.ToString();
        // With no bottles the count shows "+", and AddHpBtnClick then opens the bottle purchase
        // window instead of using one.
        if (MainPlayer.Instance.HpBottle == 0) 
        {
            addHpCount.text = "+";
        }

        // Hp*5 <= MaxHp is the same test as HP at or below 20 percent: Hp 200 of MaxHp 1000 gives
        // 1000 <= 1000, so low-HP blinking starts; zero HP is excluded.
        isInLowHp = (MainPlayer.Instance.Hp * 5 <= MainPlayer.Instance.MaxHp) && (MainPlayer.Instance.Hp != 0);

        LabelPos.gameObject.SetActive(false);

        // The buf argument is not read by OnBuffChanged, so null only asks it to rebuild the four
        // buff slots from the player's buffs.
        OnBuffChanged(MainPlayer.Instance, null);

        // Seeds the push widget pool with the scene's template so PushActivityOpen reuses it
        // before cloning.
        PushActivitys.Add(PushActivity);

        // Sets up every map-dependent panel, the radar and the team frames for the map the player
        // is on.
        OnDetailUIAfterLoadLevel();

        // 是否主界面开启,专属窗口界面开启无需开启主界面
        fullscreenUI.SetActive(false);

        // Measures the joystick and fits its collider; deferred to a coroutine because the rect is
        // not ready yet.
        SetJoyBoxCollider();
        ChangeHorse();
        // Restores the chat button label and color for the channel of the last message that
        // arrived before this HUD existed.
        GetNewChatMessaget(Chat.Instance.LastMessageChannel);
        OnInviteListChanged();
        OnEventGameMessage();
    }

    /// <summary>
    /// Undoes every subscription made in Awake, drops the target's property handler, and clears
    /// instance_ so static callers stop using this object.
    /// </summary>
    void OnDestroy()
    {
        Debug.Log("MainFaceFUi OnDestroyXXXX");
        MainPlayer.OnQuestAcceptEvent -= OnQuestChange;
        MainPlayer.OnQuestStatusChangeEvent -= OnQuestChange;

        MainPlayer.OnQuestSubmitEvent -= OnQuestSubmit;
        MainPlayer.OnQuestCancelEvent -= OnQuestSubmit;
        MainPlayer.OnEvent_TurnSoul -= OnTurnSoul;
        MainPlayer.OnObtainNewItemAction -= OnNewItemToBag;
        GameData.SelectedTargetChanged -= OnSelectedTargetChanged;
        MainPlayer.OnEvent_AutoFight -= OnEventAutoFight;
        MainPlayer.OnEvent_AutoPath -= OnEventAutoPath;
        XYRoleMotionAnimator.OnPlaySlowAniEvent -= SetAniSpeed;
        Treasury.OnEventUseTreasury -= OnEventUseTreasury;
        MainPlayer.OnSlideBottleEvent -= OnSlideBottleEvent;

        if (selectcr_ != null)
        {
            selectcr_.UnregBasePropertyHandler(new Action<ClientRole, int, object>(SelectBasePropertyChanged),
                (int)PropertyDefine.TYPE.HP, (int)PropertyDefine.TYPE.MAXHP, (int)PropertyDefine.TYPE.CAMP);
        }

        MainPlayer.Instance.BuffAdded -= OnBuffChanged;
        MainPlayer.Instance.BuffRemoved -= OnBuffChanged;

        MainPlayer.Instance.UnregBasePropertyHandler(new Action<ClientRole, int, object>(BasePropertyChanged),
            (int)PropertyDefine.TYPE.BASE_STYLE, (int)PropertyDefine.TYPE.LEVEL,
            (int)PropertyDefine.TYPE.HP, (int)PropertyDefine.TYPE.MAXHP,
            (int)PropertyDefine.TYPE.CAMP, (int)PropertyDefine.TYPE.HP_BOTTLE,
            (int)PropertyDefine.TYPE.EXPERIENCE, (int)PropertyDefine.TYPE.MONEY,
            (int)PropertyDefine.TYPE.HONOR,
            (int)PropertyDefine.TYPE.FIGHT_VALUE, (int)PropertyDefine.TYPE.VIP_LEVEL,
            (int)PropertyDefine.TYPE.MILITARY_ORDERS, (int)PropertyDefine.TYPE.WARLORD_COMBOCOUNT,
            (int)PropertyDefine.TYPE.COUNTRY_POSITION_KING, (int)PropertyDefine.TYPE.REPUTATION
            , (int)PropertyDefine.TYPE.MONTH_CARD_SCORE);
        ActivityData.OnKingDefence -= SetKingRefence;
        ActivityData.OnKingRefenceWaveChange -= SetKingRefenceWave;
        ActivityData.OnWorldBoss -= OnWorldBossBlood;
        ActivityData.OnWorldBossRank -= OnOpenWorldBossRank;
        MainPlayer.MailHavenoReadMailEvent -= OnHaveUnReadMail;
        MainPlayer.AmountChangedEvent -= OnAmountChanged;
        MainPlayer.Instance.OnEventPlayerName -= OnNameChanged;

        MainPlayer.OnSoulChanged -= OnSoulPropertyChange;

        MainPlayer.vipCardUseEvent -= OnVipCardUse;
        ActivityManager.OnEvent_ActivityOpen -= PushActivityOpen;

        ActivityData.OnGroupDungeonDataChanged -= SetGroupGungeonGoal;
        ActivityData.OnWarlordScoreChanged -= UpdateWarlordsInfo;
        ActivityData.OnGroupTerritoryFlagInfo -= SetGroupTerritoryFlagInfo;
        ActivityData.OnGroupTerritoryOccupy -= SetGroupTerritoryOccInfo;
        ActivityData.OnGroupTerritoryThreeRank -= SetGroupTerritoryRankInfo;

        Chat.OnNewChatMessgage -= GetNewChatMessaget;
        MainPlayer.Instance.OnHorseEvent -= ChangeHorse;
        World.MapStateChanged -= OnMapStateChanged;
        MainPlayer.OnPVPDataChg -= OnPVPDataChg;

        ActivityData.OnEventInterceptMsg -= OnEventInterceptMsg;
        MainPlayer.GroupInviteChanged -= OnInviteListChanged;

        //contest
        ActivityData.OnContestMyScoreChanged -= UpdateContestFirstInfo;
        ActivityData.OnContestTryoutRemainTime -= OnContestTryoutTime;
        ActivityData.OnContestReadyRemainTime -= OnContestReadyTime;
        ActivityData.OnContestFightRemainTime -= OnContestFightTime;

        MainPlayer.Instance.OnEventGroup -= UpdateGroupInfo;

        MainPlayer.Instance.GuideFlagChanged -= CheckNewSystem;

        MainPlayer.OnCrossBattleDataChanged -= UpdateCrossBattleInfo;
        ActivityManager.OnEvent_ScheduledChanged -= OnEventCrossServerChanged;
        instance_ = null;
        
        // Outside cities setRadarInfo opened the radar on this HUD's minimap, so it is closed
        // here; in cities setRadarInfo already closed it.
        if(!World.IsCity())
         Radar.Instance.Close();
    }

    /// <summary>
    /// Opens the HUD through WindowControl; the new instance sets instance_ itself in Awake.
    /// </summary>
    public static void CreateMianFace()
    {
        WindowControl.ShowWindowWithCheckCoExist((int)WindowControl.Win_ID.MianFaceUI, false, false, true);
    }

    /// <summary>
    /// Unity calls this after each scene load: the HUD camera is turned back on, then the novice
    /// guide checks run in a coroutine.
    /// </summary>
    void OnLevelWasLoaded()
    {
        Show();

        StartCoroutine(DoNoviceGuide());

    }


    /// <summary>
    /// Hides the HUD by disabling its camera rather than destroying it; UpdateJoyStick then hides
    /// the joystick because it reads camera_.enabled.
    /// </summary>
    public static void Close()
    {
        if (instance_)
        {
            if (instance_.camera_ && instance_.camera_.enabled)
            {
                instance_.camera_.enabled = false;
            }
            instance_.UpdateJoyStick();
        }
    }

    /// <summary>
    /// Re-enables the camera and lets UpdateJoyStick show and re-measure the joystick if the
    /// fullscreen overlay is off.
    /// </summary>
    public static void Show()
    {
        if (instance_)
        {
            if (instance_.camera_ && !instance_.camera_.enabled)
            {
                instance_.camera_.enabled = true;
            }
            instance_.UpdateJoyStick();
        }
    }

    /// <summary>
    /// Visibility is defined as the HUD camera being enabled; false when there is no instance or
    /// camera.
    /// </summary>
    public static bool IsShow()
    {
        if (instance_ && instance_.camera_)
        {
            return instance_.camera_.enabled;
        }
        return false;
    }

    /// <summary>
    /// Waits 0.35 s so the scene finishes loading, refreshes function-open state, then offers each
    /// guide in turn. All but NoviceGuideUseTouch test IsDoNoviceGuideOrFuncOpen before starting,
    /// so this order sets which guide gets the first chance.
    /// </summary>
    private IEnumerator DoNoviceGuide()
    {
        yield return new WaitForSeconds(0.35f);
        FuncOpenDefine.CheckAllCanOpen();
        FuncOpenDefine.ChechCampOpen();
        NoviceGuideUseTouch();
        NoviceGuideAutoFight();		//最先
        NoviceGuideEquip();		//最先
        NoviceGuideEquipStars();
        NoviceGuideERSkyBook();
        NoviceGuideEquipStrengthen();
        NoviceGuideEquipRandomP();
        NoviceGuideEquipForge();
        NoviceGuideEquipCombine();
        NoviceGuideSoul();
        NoviceGuideSoulUp();
        NoviceGuideSkill();
        NoviceGuideSoulDeploy();
        NoviceGuideTreasury();

        NoviceFirstSoulTemple();
        NoviceGuideWing();
    }

    /// <summary>
    /// Outside cities only: starts guide action 23 pointing at TouchObj, whose callback
    /// ClickTouchObj chains to OKClick, and opens the first-dungeon dialogue when that flag is
    /// still unset.
    /// </summary>
    public void NoviceGuideUseTouch()
    {
        if (!World.IsCity())
        {
            if (!MainPlayer.Instance.IsGuideFlagSet(MainPlayer.GUIDE_FLAG_IS_FIND))
            {
                NoviceGuideUI.SetNoviceAction(23);
                NoviceGuideUI.SetGuideUI_static(camera_, TouchObj, "ClickTouchObj", base.gameObject, NoviceGuideUI.ArrowDir.LEFT, false, ErrorCodes.GetText(ErrorCodes.ClickTouchStr), true);
            }

            if (!MainPlayer.Instance.IsGuideFlagSet(MainPlayer.GUIDE_FLAG_IS_MIAO) && MiscStoryProxy.IsFirstDungeon())   //if there is the first time in the first dungeon
            {
                DialogueUI.OpenDialogueUI();
            }
        }
    }

    /// <summary>
    /// Callback name passed as a string to SetGuideUI_static; renaming it breaks the guide.
    /// </summary>
    private void ClickTouchObj()
    {
        OKClick();
    }
    // 设置Ok按钮
    private void OKClick()
    {
        if (NoviceGuideUI.IsDoNoviceGuideAction(23))
            NoviceGuideUI.SetGuideUI_static(camera_, FuncObj_, "OnClick", funButton_.gameObject, NoviceGuideUI.ArrowDir.RIGHT, false, ErrorCodes.GetText(ErrorCodes.ClickOkStr), true);
    }
    // the first use skill
    public void NoviceFirstUseSkill()
    {
        if (NoviceGuideUI.IsDoNoviceGuideAction(23))
            NoviceGuideUI.SetGuideUI_static(camera_, skillCtrl_[0].gameObject, "OnClick", skillCtrl_[0].gameObject, NoviceGuideUI.ArrowDir.RIGHT, false, ErrorCodes.GetText(ErrorCodes.UseSkillBtnStr), true);
    }

    /// <summary>
    /// Guide action 12 targets ButtonAutoFight with onHandleButtonAutoFight as callback, which ends
    /// the action with SetNoviceAction(-1).
    /// </summary>
    public void NoviceGuideAutoFight()
    {
        if (!NoviceGuideUI.IsDoNoviceGuideOrFuncOpen() && CanOpenAutoFight()
            && !MainPlayer.Instance.IsGuideFlagSet(MainPlayer.GUIDE_FLAG_IS_POS))
        {
            NoviceGuideUI.SetNoviceAction(12);
            NoviceGuideUI.SetGuideUI_static(camera_, ButtonAutoFight, "onHandleButtonAutoFight", base.gameObject, NoviceGuideUI.ArrowDir.RIGHT, false, ErrorCodes.GetText(ErrorCodes.ClickAutoFighstr), true);
        }
    }

    /// <summary>
    /// Equipment guide, city only. It returns early when the player's best bag equipment cannot be
    /// equipped. ShowFuncObj turns HideParent off, so an inactive HideParent means the function
    /// panel is already open and FuncUI's own step is used instead of the head arrow.
    /// </summary>
    public void NoviceGuideEquip()
    {
        if (!NoviceGuideUI.IsDoNoviceGuideOrFuncOpen()
            && !MainPlayer.Instance.IsGuideFlagSet(MainPlayer.GUIDE_FLAG_IS_TD)
            && World.IsCity())
        {
            // GetEquipItem's result is checked with CanEquipItem first, so the guide never points
            // at gear the player cannot wear.
            if (!ErrorCodes.IsOK(MainPlayer.Instance.CanEquipItem(MainPlayer.Instance.GetEquipItem())))
                return;

            NoviceGuideUI.SetNoviceAction(2);          //do the novice guide
            if (HideParent.activeInHierarchy)
                NoviceGuideUI.SetGuideUI_static(camera_, MPHeadobj, "ShowFuncObj", base.gameObject, NoviceGuideUI.ArrowDir.UP, false, ErrorCodes.GetText(ErrorCodes.OpenBagStr), true);
            else
                FuncUI.DoNoviceGuideUI_static();
        }
    }

    /// <summary>
    /// Star-up guide: needs the function open, the guide flag unset, a city map and at least
    /// GuideOpenLevelDefine.EquipStarUpLevel; then follows the same head-arrow or FuncUI branch as
    /// NoviceGuideEquip.
    /// </summary>
    public void NoviceGuideEquipStars()
    {
        if (FuncOpenDefine.IsOpen((int)FuncOpenDefine.FuncDefine.EQUIPMENT_STARUP)
            && !MainPlayer.Instance.IsGuideFlagSet(MainPlayer.GUIDE_FLAG_IS_EUST)
            && World.IsCity() && MainPlayer.Instance.Level >= GuideOpenLevelDefine.EquipStarUpLevel
            && !NoviceGuideUI.IsDoNoviceGuideOrFuncOpen())
        {
            NoviceGuideUI.SetNoviceAction(15);          //do the novice guide

            if (HideParent.activeInHierarchy)
                NoviceGuideUI.SetGuideUI_static(camera_, MPHeadobj, "ShowFuncObj", base.gameObject, NoviceGuideUI.ArrowDir.UP, false, ErrorCodes.GetText(ErrorCodes.OpenBagStr), true);
            else
                FuncUI.DoNoviceGuideUI_static();
        }
    }

    /// <summary>
    /// Lets other windows re-run the star-up check; does nothing while no HUD exists.
    /// </summary>
    public static void NoviceGuideEquipStars_static()
    {
        if (instance_)
        {
            instance_.NoviceGuideEquipStars();
        }
    }

    /// <summary>
    /// Same pattern as NoviceGuideEquipStars, gated by ER_SKY_BOOK_UPGRADE and
    /// GuideOpenLevelDefine.ErSkyBookLevel, using action 16.
    /// </summary>
    public void NoviceGuideERSkyBook()
    {
        if ((FuncOpenDefine.IsOpen((int)FuncOpenDefine.FuncDefine.ER_SKY_BOOK_UPGRADE))
            && !MainPlayer.Instance.IsGuideFlagSet(MainPlayer.GUIDE_FLAG_IS_ERSKYBOOK)
            && World.IsCity() && MainPlayer.Instance.Level >= GuideOpenLevelDefine.ErSkyBookLevel
            && !NoviceGuideUI.IsDoNoviceGuideOrFuncOpen())
        {
            NoviceGuideUI.SetNoviceAction(16);          //do the novice guide

            if (HideParent.activeInHierarchy)
                NoviceGuideUI.SetGuideUI_static(camera_, MPHeadobj, "ShowFuncObj", base.gameObject, NoviceGuideUI.ArrowDir.UP, false, ErrorCodes.GetText(ErrorCodes.OpenBagStr), true);
            else
                FuncUI.DoNoviceGuideUI_static();
        }
    }

    public static void NoviceGuideERSkyBook_static()
    {
        if (instance_)
        {
            instance_.NoviceGuideERSkyBook();
        }
    }

    /// <summary>
    /// Strengthen guide: also requires InfoPushSystem.CanEquipStrengthen, so it waits until the
    /// player can actually strengthen something.
    /// </summary>
    public void NoviceGuideEquipStrengthen()
    {
        if ((FuncOpenDefine.IsOpen((int)FuncOpenDefine.FuncDefine.EQUIPMENT_ENFORE)) && !MainPlayer.Instance.IsGuideFlagSet(MainPlayer.GUIDE_FLAG_IS_TDE)
          && World.IsCity() && !NoviceGuideUI.IsDoNoviceGuideOrFuncOpen()
           && InfoPushSystem.CanEquipStrengthen())
        {
            NoviceGuideUI.SetNoviceAction(8);          //do the novice guide

            if (HideParent.activeInHierarchy)
                NoviceGuideUI.SetGuideUI_static(camera_, MPHeadobj, "ShowFuncObj", base.gameObject, NoviceGuideUI.ArrowDir.UP, false, ErrorCodes.GetText(ErrorCodes.OpenFuncUIStr), true);
            else
                FuncUI.DoNoviceGuideUI_static();
        }
    }

    public static void NoviceGuideEquipStrengthen_static()
    {
        if (instance_)
        {
            instance_.NoviceGuideEquipStrengthen();
        }
    }

    /// <summary>
    /// Random-potential guide; same structure as the strengthen guide with its own flag and
    /// InfoPushSystem check.
    /// </summary>
    public void NoviceGuideEquipRandomP()
    {
        if ((FuncOpenDefine.IsOpen((int)FuncOpenDefine.FuncDefine.EQUIPMENT_RANDOM_POTENTIAL)) && !MainPlayer.Instance.IsGuideFlagSet(MainPlayer.GUIDE_FLAG_IS_TDRP)
            && World.IsCity() && !NoviceGuideUI.IsDoNoviceGuideOrFuncOpen()
            && InfoPushSystem.CanEquipRandomP())
        {
            NoviceGuideUI.SetNoviceAction(22);          //do the novice guide

            if (HideParent.activeInHierarchy)
                NoviceGuideUI.SetGuideUI_static(camera_, MPHeadobj, "ShowFuncObj", base.gameObject, NoviceGuideUI.ArrowDir.UP, false, ErrorCodes.GetText(ErrorCodes.OpenFuncUIStr), true);
            else
                FuncUI.DoNoviceGuideUI_static();
        }
    }

    public static void NoviceGuideEquipRandomP_static()
    {
        if (instance_)
        {
            instance_.NoviceGuideEquipRandomP();
        }
    }

    /// <summary>
    /// Skill guide, reached both from DoNoviceGuide and from every level-up in BasePropertyChanged;
    /// needs level 2 or more and an unspent skill point.
    /// </summary>
    public void NoviceGuideSkill()
    {
        if (!MainPlayer.Instance.IsGuideFlagSet(MainPlayer.GUIDE_FLAG_IS_TS) 
            && MainPlayer.Instance.Level >= 2  //等級要求
            && World.IsCity()
            && MainPlayer.Instance.SkillPoint > 0  //有技能状态
            && !NoviceGuideUI.IsDoNoviceGuideOrFuncOpen())
        {
            NoviceGuideUI.SetNoviceAction(4);          //do the novice guide

            if (HideParent.activeInHierarchy)
                NoviceGuideUI.SetGuideUI_static(camera_, MPHeadobj, "ShowFuncObj", base.gameObject, NoviceGuideUI.ArrowDir.UP, false, ErrorCodes.GetText(ErrorCodes.OpenFuncUIStr), true);
            else
                FuncUI.DoNoviceGuideUI_static();
        }
    }

    /// <summary>
    /// Forge guide; eligible only when InfoPushSystem.CanEquipForge reports forgeable gear.
    /// </summary>
    public void NoviceGuideEquipForge()
    {
        if ((FuncOpenDefine.IsOpen((int)FuncOpenDefine.FuncDefine.EQUIPMENT_FORGING)) && !MainPlayer.Instance.IsGuideFlagSet(MainPlayer.GUIDE_FLAG_IS_TDD)
            && World.IsCity() && !NoviceGuideUI.IsDoNoviceGuideOrFuncOpen()
            && InfoPushSystem.CanEquipForge())
        {
            NoviceGuideUI.SetNoviceAction(11);          //do the novice guide

            if (HideParent.activeInHierarchy)
                NoviceGuideUI.SetGuideUI_static(camera_, MPHeadobj, "ShowFuncObj", base.gameObject, NoviceGuideUI.ArrowDir.UP, false, ErrorCodes.GetText(ErrorCodes.OpenFuncUIStr), true);
            else
                FuncUI.DoNoviceGuideUI_static();
        }
    }

    public static void NoviceGuideEquipForge_static()
    {
        if (instance_)
        {
            instance_.NoviceGuideEquipForge();
        }
    }

    /// <summary>
    /// Combine guide; eligible only when the player holds equipment that can be composed.
    /// </summary>
    public void NoviceGuideEquipCombine()
    {
        if ((FuncOpenDefine.IsOpen((int)FuncOpenDefine.FuncDefine.EQUIPMENT_FORGING_COMMBINE)) && !MainPlayer.Instance.IsGuideFlagSet(MainPlayer.GUIDE_FLAG_IS_TCE)
             && World.IsCity() && !NoviceGuideUI.IsDoNoviceGuideOrFuncOpen()
             && MainPlayer.Instance.HasComposeEquip())
        {
            NoviceGuideUI.SetNoviceAction(13);          //do the novice guide

            if (HideParent.activeInHierarchy)
                NoviceGuideUI.SetGuideUI_static(camera_, MPHeadobj, "ShowFuncObj", base.gameObject, NoviceGuideUI.ArrowDir.UP, false, ErrorCodes.GetText(ErrorCodes.OpenFuncUIStr), true);
            else
                FuncUI.DoNoviceGuideUI_static();
        }
    }

    public static void NoviceGuideEquipCombine_static()
    {
        if (instance_)
        {
            instance_.NoviceGuideEquipCombine();
        }
    }

    /// <summary>
    /// Soul guide; starts only when the specific guide soul item is in the bag.
    /// </summary>
    public void NoviceGuideSoul()
    {
        if ((FuncOpenDefine.IsOpen((int)FuncOpenDefine.FuncDefine.SOUL)) && !MainPlayer.Instance.IsGuideFlagSet(MainPlayer.GUIDE_FLAG_IS_SOU)
            && World.IsCity() && !NoviceGuideUI.IsDoNoviceGuideOrFuncOpen()
            && MainPlayer.Instance.BagGetByRefid(MiscGuidePorxy.NOVICE_GUIDE_SOUL_ITEM_REFID) != null)
        {
            NoviceGuideUI.SetNoviceAction(9);          //do the novice guide

            if (HideParent.activeInHierarchy)
                NoviceGuideUI.SetGuideUI_static(camera_, MPHeadobj, "ShowFuncObj", base.gameObject, NoviceGuideUI.ArrowDir.UP, false, ErrorCodes.GetText(ErrorCodes.OpenFuncUIStr), true);
            else
                FuncUI.DoNoviceGuideUI_static();
        }
    }

    public static void NoviceGuideSoul_static()
    {
        if (instance_)
        {
            instance_.NoviceGuideSoul();
        }
    }

    /// <summary>
    /// Soul evolve guide; needs an equipped main soul and any item of the SOUL_IK3 category in the
    /// bag.
    /// </summary>
    public void NoviceGuideSoulUp()
    {
        if ((FuncOpenDefine.IsOpen((int)FuncOpenDefine.FuncDefine.SOUL_EVOLVE)) && MainPlayer.Instance.MainSoul != null && !MainPlayer.Instance.IsGuideFlagSet(MainPlayer.GUIDE_FLAG_IS_SOUU)
            && World.IsCity() && !NoviceGuideUI.IsDoNoviceGuideOrFuncOpen()
            && MainPlayer.Instance.BagGetItemByIK3((int)MainPlayerBagBase.IK3.SOUL_IK3) != null)
        {
            NoviceGuideUI.SetNoviceAction(21);          //do the novice guide

            if (HideParent.activeInHierarchy)
                NoviceGuideUI.SetGuideUI_static(camera_, MPHeadobj, "ShowFuncObj", base.gameObject, NoviceGuideUI.ArrowDir.UP, false, ErrorCodes.GetText(ErrorCodes.OpenFuncUIStr), true);
            else
                FuncUI.DoNoviceGuideUI_static();
        }
    }

    public static void NoviceGuideSoulUp_static()
    {
        if (instance_)
        {
            instance_.NoviceGuideSoulUp();
        }
    }

    /// <summary>
    /// The two indexes are not read; any soul change re-runs the deploy guide, which needs at least
    /// two souls.
    /// </summary>
    private void OnSoulPropertyChange(int index, int index2)
    {
        NoviceGuideSoulDeploy();
    }

    /// <summary>
    /// Deploy guide: SOUL_DEPLOY open, city map, two or more souls, no guide running and its flag
    /// unset.
    /// </summary>
    private void NoviceGuideSoulDeploy()
    {
        if ((FuncOpenDefine.IsOpen((int)FuncOpenDefine.FuncDefine.SOUL_DEPLOY)) && World.IsCity() && MainPlayer.Instance.GetSoulCount() >= 2 && !NoviceGuideUI.IsDoNoviceGuideOrFuncOpen()
            && !MainPlayer.Instance.IsGuideFlagSet(MainPlayer.GUIDE_FLAG_IS_TSC))
        {
                NoviceGuideUI.SetNoviceAction(14);          //do the novice guide

                if (HideParent.activeInHierarchy)
                    NoviceGuideUI.SetGuideUI_static(camera_, MPHeadobj, "ShowFuncObj", base.gameObject, NoviceGuideUI.ArrowDir.UP, false, ErrorCodes.GetText(ErrorCodes.OpenFuncUIStr), true);
                else
                    FuncUI.DoNoviceGuideUI_static();
        }
    }

    public static void NoviceGuideSoulDeploy_static()
    {
        if (instance_)
        {
            instance_.NoviceGuideSoulDeploy();
        }
    }

    /// <summary>
    /// Treasury guide: the first test returns when the guide treasure item is missing, has no
    /// reference, or its level requirement is not met; the second applies the usual flag, city and
    /// no-guide conditions.
    /// </summary>
    public void NoviceGuideTreasury()
    {
        ClientItem itemTreasure = MainPlayer.Instance.BagGetByRefid(MiscTreasuryProxy.NOVICE_GUIDE_TREASURY_REFID);
        if (itemTreasure == null || itemTreasure.reference == null || !itemTreasure.reference.MeetLevel(MainPlayer.Instance.Level))
            return;

        if ((itemTreasure != null) && !MainPlayer.Instance.IsGuideFlagSet(MainPlayer.GUIDE_FLAG_ISTREASURE)
            && World.IsCity() && !NoviceGuideUI.IsDoNoviceGuideOrFuncOpen())
        {
            NoviceGuideUI.SetNoviceAction(18);          //do the novice guide

            if (HideParent.activeInHierarchy)
                NoviceGuideUI.SetGuideUI_static(camera_, MPHeadobj, "ShowFuncObj", base.gameObject, NoviceGuideUI.ArrowDir.UP, false, ErrorCodes.GetText(ErrorCodes.OpenFuncUIStr), true);
            else
                FuncUI.DoNoviceGuideUI_static();
        }
    }

    /// <summary>
    /// Unlike the other guides this targets a top-bar button, so it makes the top panel visible,
    /// closes the function panel and repositions the shortcut grid before attaching the arrow to
    /// SoulFactoryBtn; it also requires free bag space.
    /// </summary>
    private void NoviceFirstSoulTemple()
    {
        if (FuncOpenDefine.IsOpen((int)FuncOpenDefine.FuncDefine.SOULTEMPLE)
            && World.IsCity() && !NoviceGuideUI.IsDoNoviceGuideOrFuncOpen()
            && !MainPlayer.Instance.IsGuideFlagSet(MainPlayer.GUIDE_FLAG_IS_SOUL_TEMPLE)
            && !MainPlayer.Instance.CheckBagFull())
        {
            ShowTopRight();
            CloseFuncObj();
            shortcutGrid.Reposition();
            NoviceGuideUI.SetNoviceAction(20);
            NoviceGuideUI.SetGuideUI_static(camera_, SoulFactoryBtn, "OnClick", SoulFactoryBtn, NoviceGuideUI.ArrowDir.UP, false, ErrorCodes.GetText(ErrorCodes.ClickSoulTempleStr), true);

        }
    }

    public static void NoviceFirstSoulTemple_static()
    {
        if (instance_)
        {
            instance_.NoviceFirstSoulTemple();
        }
    }

    /// <summary>
    /// Wing guide, action 25, with the same head-arrow or FuncUI branch as the equipment guides.
    /// </summary>
    public void NoviceGuideWing()
    {
        if (FuncOpenDefine.IsOpen((int)FuncOpenDefine.FuncDefine.WING) && !MainPlayer.Instance.IsGuideFlagSet(MainPlayer.GUIDE_FLAG_IS_WING) &&
            World.IsCity() && !NoviceGuideUI.IsDoNoviceGuideOrFuncOpen())
        {
            NoviceGuideUI.SetNoviceAction(25);

            if (HideParent.activeInHierarchy)
                NoviceGuideUI.SetGuideUI_static(camera_, MPHeadobj, "ShowFuncObj", base.gameObject, NoviceGuideUI.ArrowDir.UP, false, ErrorCodes.GetText(ErrorCodes.OpenFuncUIStr), true);
            else
                FuncUI.DoNoviceGuideUI_static();
        }
    }

    public static void NoviceGuideWing_static()
    {
        if (instance_)
        {
            instance_.NoviceGuideWing();
        }
    }


    /// <summary>
    /// Rebuilds the tracker from the trace indexes stored on each current quest, so tracked rows
    /// keep their order across scene loads; maps that hide quest tracking skip it.
    /// </summary>
    void InitStackQuestList()
    {
        if (MiscDungeon.IsDungeonHideTraskTrace(World.currentMap.ID))
            return;

        //ncaw
        List<PlayerCurrentQuest> list = new List<PlayerCurrentQuest>();
        foreach (PlayerCurrentQuest current in MainPlayer.Instance.GetSortCurrentQuestList())
        {
            if (current == null || current.Ref == null) continue;
            // Trace index 0 means the quest holds no tracker row; only quests with a saved row are
            // restored here.
            if (current.TraceIndex == 0) continue;
            list.Add(current);
        }

        // Sorts ascending by trace index: quests stored with indexes 2, 1 and 3 come back as rows
        // 1, 2, 3. Null entries were already filtered, so the 0 fallback is not reached.
        list.Sort(new Comparison<PlayerCurrentQuest>(
            delegate(PlayerCurrentQuest p1, PlayerCurrentQuest p2)
            {
                int i = 0;
                if (p1 != null)
                    i = p1.TraceIndex;

                int j = 0;
                if (p2 != null)
                    j = p2.TraceIndex;

                // Sorts by trace index, so slot one comes first in the tracker.
                return i.CompareTo(j);
            }));

        for (int i = 0; i < list.Count; i++)
        {
            QuestStack.Add(list[i].Ref);
        }

        // Fills empty rows and caps the list at three before drawing.
        KeepQuestMaxCount();
        UpdateQuestListText();
    }

	/// <summary>
	/// Keeps the tracker at up to three quests: first fills from accepted quests in sorted order,
	/// then from unaccepted quests the player's level allows, and finally cuts the list to its
	/// first three entries.
	/// </summary>
	void KeepQuestMaxCount()
	{
		//delete null
		for (int i = 0; i < QuestStack.Count; i++)
		{
			if (QuestStack [i] == null)
			{
				QuestStack.RemoveAt (i);
			}
		}

		//fill to 3 item
		QuestReference temp = null;
		if (QuestStack.Count < 3) 
		{
			foreach (PlayerCurrentQuest current in MainPlayer.Instance.GetSortCurrentQuestList ())
			{
				// Skips quests already tracked so no quest takes two rows.
				if (QuestStack.Contains (current.Ref))
					continue;

				QuestStack.Add (current.Ref);
				// temp records that at least one quest was added, which decides whether the
				// tracker notice is shown below.
				temp = current.Ref;
				if (QuestStack.Count >= 3)
					break;
			}
		}

		//fill to 3 item
		if (QuestStack.Count < 3)
		{
			// Second source: quests offered but not yet accepted, grouped by map.
			QuestListGroupByMap gs = new QuestListGroupByMap (QuestListGroupByMap.Kind.Unaccepted, false);
			var list = gs.GetInfoList ();
			if (list != null)
			{
				foreach (var l in list)
				{
					// Quests whose MinPlayerLevel is above the player's level are not offered in
					// the tracker.
					if (QuestStack.Contains (l.Ref) || l.Ref.MinPlayerLevel > MainPlayer.Instance.Level)
						continue;
					
					QuestStack.Add (l.Ref);
					temp = l.Ref;
					if (QuestStack.Count >= 3)
						break;
				}
			}
		}

		// The notice only appears when filling actually added a quest; OpenTaskTraceNotice still
		// applies its own level and map checks.
		if (temp != null)
			OpenTaskTraceNotice(true);

		//max 3 item
		if (QuestStack.Count > 3) 
			QuestStack = QuestStack.GetRange (0, 3);

	}	

    //ncaw
    public void UpdateQuestList(QuestReference q, bool Accept)
    {
        if (q == null)
            return;

        //delete null
        for (int i = 0; i < QuestStack.Count; i++)
        {
            if (QuestStack[i] == null)
            {
                QuestStack.RemoveAt(i);
            }
        }

        PlayerCurrentQuest current = MainPlayer.Instance.GetCurrentQuest(q.QuestId);
        // A completed quest ends the new-quest hint, so the notice effect is hidden.
        if (current != null && current.WasCompleted)
        {
            OpenTaskTraceNotice(false);
        }
        //accept
        if (Accept && MainPlayer.Instance.IsQuestAlreadyAccepted(q.ID))
        {
            if (QuestStack.Contains(q))
                QuestStack.Remove(q);
            else
            if (QuestStack.Count == 3)
                QuestStack.RemoveAt(2);

            QuestStack.Insert(0, q);
            QuestCbs[0].gameObject.SetActive(true);
            // The top row is checked so TraceIndex reports row 1 for the quest just accepted.
            QuestCbs[0].isChecked = true;
        }
        else if (!Accept && QuestStack.Contains(q))
        {
            // Removal clears every check box, so TraceIndex returns 0 until a row is checked
            // again.
            for (int i = 0; i < QuestCbs.Length; i++)
            {
                QuestCbs[i].isChecked = false;
            }
            QuestStack.Remove(q);
        }

		KeepQuestMaxCount();
        UpdateQuestListText();
    }

    /// <summary>
    /// Writes each row's title and progress line, persists row order as trace indexes, hides unused
    /// rows and resizes the background. Titles use "[group]name"; the second line depends on
    /// whether the quest is accepted, completed or level-locked.
    /// </summary>
    void UpdateQuestListText()
    {
        //ncaw
        for (int i = 0; i < QuestStack.Count; i++)
        {
            if (QuestStack[i] == null)
            {
                QuestStack.RemoveAt(i);
            }
        }

        // The list can exceed three when UpdatequestBKSize or other callers run without
        // KeepQuestMaxCount, so the cut is repeated here before rows are indexed.
        if (QuestStack.Count > 3)
            QuestStack = QuestStack.GetRange(0, 3);

        for (int i = 0; i < QuestStack.Count; i++)
        {
            questTypes[i].text = string.Format("[{0}]{1}", Quest.QuestGroupToString.Execute(QuestStack[i]), QuestStack[i].Name);

            PlayerCurrentQuest current = MainPlayer.Instance.GetCurrentQuest(QuestStack[i].QuestId);
            if (current != null)
            {
                if (current.WasCompleted)
                {
                    // Finds the NPC to hand the quest in to; its name fills the "go submit" text
                    // below.
                    RoleReference roleR = Global.role_mgr.GetReference(QuestStack[i].EndNpcTypeId);
                    questTypes[i].text = string.Format(ErrorCodes.GetText(ErrorCodes.QUEST_COMPLETE), Quest.QuestGroupToString.Execute(QuestStack[i]), QuestStack[i].Name);

                    // 国君死亡任务对应NPCID为0的问题
                    if (roleR == null && QuestStack[i].TaskType == TaskTypeDefine.KingDie)
                        roleR = Global.role_mgr.GetReference(Global.config.emperor_config.EmperorNpcId);

                    // With no hand-in NPC, group tasks get their own text and skip the auto-submit
                    // fallback.
                    if (roleR == null)
                    {
                        if (QuestStack[i].TaskType == TaskTypeDefine.GroupTask)
                        {
                            quests[i].text = ErrorCodes.GetText(ErrorCodes.TASK_GO_SUMMIT_GROUP_TASK);
                            continue;
                        }
                    }

                    if (roleR == null)
                        quests[i].text = ErrorCodes.GetText(ErrorCodes.TASK_AUTO_SUBMIT);
                    else
                        quests[i].text = string.Format(ErrorCodes.GetText(ErrorCodes.TASK_GO_SUMMIT_TASK), roleR.Name);
                }
                else
                {
                    // An unfinished accepted quest shows the text of its next incomplete
                    // condition.
                    QuestCompleteCondition.Base.CompleteDescInfo aCompleteDescInfo = current.GetNextUnCompleteDesc();
                    QuestCbs[i].gameObject.SetActive(true);
                    quests[i].text = aCompleteDescInfo.Text;
                }

                // Row i maps to trace index i+1, so row order is saved through SetTraceIndex and
                // restored by InitStackQuestList later.
                SetTraceIndex(current, i + 1);
            }
			else if (MainPlayer.Instance.Level < QuestStack [i].MinPlayerLevel)
			{
				// NGUI [rrggbb] color prefix: red text giving the level needed to accept the
				// quest.
				quests[i].text = string.Format("[{0}]【{1}{2}{3}】", "ff0000", QuestStack[i].MinPlayerLevel, ErrorCodes.GetText(ErrorCodes.COMMON_LEVEL), ErrorCodes.GetText(ErrorCodes.TASK_CAN_ACCEPT_IT));
			}
            else
            {
                // Quest is available but not accepted: shows the accept-here hint.
                quests[i].text = string.Format("[{0}]【{1}{2}】", "ffffaf", ErrorCodes.GetText(ErrorCodes.CHAT_CURRENT), ErrorCodes.GetText(ErrorCodes.TASK_CAN_ACCEPT_IT));
            }

            QuestCbs[i].gameObject.SetActive(true);
        }

        // Rows past the stack's end are unchecked and hidden, so TraceIndex never picks a hidden
        // row.
        for (int i = QuestStack.Count; i < QuestCbs.Length; i++)
        {
            QuestCbs[i].isChecked = false;
            QuestCbs[i].gameObject.SetActive(false);
        }

        // With nothing tracked, row 0's label slot carries the tracker title, though the row
        // itself stays hidden by the loop above.
        if (QuestStack.Count == 0)
        {
            quests[0].text = TEXT.TASKLIST_TITLE_TEXT;//"任务列表";
            questTypes[0].text = string.Empty;
        }

        UpdatequestBKSize();
    }

    /// <summary>
    /// Background height grows with the row count: 55 per row plus 20, so one quest gives 75 and
    /// three give 185; it is left untouched when the tracker is empty.
    /// </summary>
    void UpdatequestBKSize()
    {
        questBK_target.gameObject.SetActive(QuestStack.Count>0);
        if (QuestStack.Count > 0) 
        {
            Vector3 v = questBK_.localScale;
            v.y = QuestStack.Count * 55 + 20;
            if (v.y==0)
            {
                v.y=0.001f;
            }
            questBK_.localScale = v;
        }
    }

    //ncaw
    void OnQuestChange(object sender, MainPlayer.QuestEventArgs args)
    {
        if (MiscDungeon.IsDungeonHideTraskTrace(World.currentMap.ID))
            return;

        if (args != null)
        {
            QuestReference q = Global.quest_mgr.GetReference(args.QuestId);
            if (q != null)
            {
                UpdateQuestList(q, true);
            }
            else
            {
                UpdateQuestListText();
            }
        }
    }

    //ncaw
    void OnQuestSubmit(object sender, MainPlayer.QuestEventArgs args)
    {
        if (MiscDungeon.IsDungeonHideTraskTrace(World.currentMap.ID))
            return;

        if (args != null)
        {
            QuestReference q = Global.quest_mgr.GetReference(args.QuestId);
            if (q != null)
                UpdateQuestList(q, false);
        }
    }

    /// <summary>
    /// Shows the quest hint effect only for players at level 10 or lower, in a city, with no guide
    /// running; in every other case an existing effect is hidden. The effect asset is loaded on
    /// first use and reused afterwards.
    /// </summary>
    public void OpenTaskTraceNotice(bool active)
    {
        if (MainPlayer.Instance.Level <= 10 && active && !NoviceGuideUI.IsDoNoviceGuideOrFuncOpen() && World.IsCity())
        {
            if (!TaskNotice_)
            {
                // Loading is asynchronous, so TaskNotice_ stays null until EffectLoad runs; a
                // second call in that window starts another load, and EffectLoad keeps only the
                // newest.
                XYSingleAssetLoader.AsyncLoad("res/effect/go_ui_eff_020.go", EffectLoad, null,false);
            }
            else
            {
                TaskNotice_.SetActive(true);               
            }
        }
        else
	    {
            if (TaskNotice_)
            {
               
                TaskNotice_.SetActive(false);
            }
	    }
           
    }

    /// <summary>
    /// Asset callback: skips if this HUD or the asset is gone, destroys any earlier instance so
    /// only one exists, moves it to the dialogue layer and parents it at the notice anchor with
    /// zeroed local transform.
    /// </summary>
    void EffectLoad(object context, UnityEngine.Object res)
    {

        if (!this.gameObject || !res)
            return;
        if (TaskNotice_)
        {
            Destroy(TaskNotice_);
            TaskNotice_ = null;
        }
                   
        TaskNotice_ = res as GameObject;
        XYClientCommon.ChangeLayer(TaskNotice_, (int)ConfigDefineLayer.LAYER_DIALOGUE,true);
        TaskNotice_.transform.parent = TaskNoticeTF_;
        TaskNotice_.transform.localPosition = Vector3.zero;
        TaskNotice_.transform.localEulerAngles = Vector3.zero;
        TaskNotice_.transform.localScale = Vector3.one;
    }

    //ncaw
    void SetTraceIndex(PlayerCurrentQuest pq, int TraceIndex)
    {
        if (pq == null)
            return;

        //ncaw
        if (pq.TraceIndex != TraceIndex)
        {
            pq.TraceIndex = TraceIndex;
            MainPlayer.Instance.RequestQuestTrace(pq.Reference.ID, TraceIndex);
        }

        foreach (PlayerCurrentQuest current in MainPlayer.Instance.GetSortCurrentQuestList())
        {
            if (pq == current) continue;

            if (current.TraceIndex == TraceIndex)
            {
                current.TraceIndex = 0;
                MainPlayer.Instance.RequestQuestTrace(current.Reference.ID, 0);
            }
        }
    }

    //ncaw
    void QuestClick(GameObject obj)
    {
        OpenTaskTraceNotice(false);
        if (QuestStack.Count == 0)
        {
            TaskMianFaceUI.OpenTaskMianFace();
            TaskMianFaceUI.SetTab(TaskMianFaceUI.TaskType.Missed);
        }
        else
        {
            for (int i = 0; i < QuestCbs.Length; i++)
            {
                // Rows beyond the tracked count have no quest, so the search ends there.
                if (i >= QuestStack.Count)
                    return;

                if (obj == QuestCbs[i].gameObject)
                {
                    NpcQuestUI.AutoMoveTo(QuestStack[i]);
                }
            }
        }
    }

    //ncaw
    public static int TraceIndex()
    {
        if (instance_)
        {
            for (int i = 0; i < instance_.QuestCbs.Length; i++)
            {
                if (!instance_.QuestCbs[i].gameObject.activeInHierarchy) 
                    continue;

                if (instance_.QuestCbs[i].isChecked)
                    return i + 1;
            }
        }
        return 0;
    }

    void OpenTaskFace()
    {
        TaskMianFaceUI.OpenTaskMianFace();
    }


    /// <summary>
    /// Reads instance_ without a null test, so it must be called only while a HUD exists; it swaps
    /// button backgrounds between city and non-city styles.
    /// </summary>
    public static void UpdateSkillCtrl()
    {
        if (instance_.funButton_ != null)
        {
            instance_.funButton_.ChangeBg(World.IsCity());
        }
        foreach (MianFaceSkillCtrl skill in instance_.skillCtrl_)
            skill.ChangeBg(World.IsCity());
    }

    /// <summary>
    /// A soul turn changes the skills on offer, so every skill button refreshes its icon.
    /// </summary>
    public void OnTurnSoul(bool turn)
    {
         foreach (MianFaceSkillCtrl skill in instance_.skillCtrl_)
             skill.UpdateIcon();
    }
    private void OnAmountChanged()
    {
        MpMoney.text = MainPlayer.Instance.amount.ToString();
    }

    private void OnNameChanged()
    {
        MpName.text = MainPlayer.Instance.Name.ToString();
    }

    /// <summary>
    /// Single handler for all player property types registered in Awake; oldValue holds the
    /// previous value as a boxed int for the types that cast it here. Events for roles other than
    /// the main player are ignored.
    /// </summary>
    private void BasePropertyChanged(ClientRole cr, int stateType, object oldValue)
    {
         if (cr != MainPlayer.Instance)
             return;

         switch (stateType)
         {
             case (int)PropertyDefine.TYPE.LEVEL:       //修改為升級后的提示 else 順序有先后
                 LOG.Trace("******MainFaceUI levelup {0}", MainPlayer.Instance.Level);
                 // Level-up prompt; the skill guide is re-checked because new levels can grant
                 // skill points.
                 GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.COMMON_PLAYER_LEVEL_UPGRADE));
                 MpLevel.text = MainPlayer.Instance.Level.ToString();
                 NoviceGuideSkill();
                 break;

             case (int)PropertyDefine.TYPE.HP:
             case (int)PropertyDefine.TYPE.MAXHP:
                 //万
                 string hp_str = GlobalFun.CountFormatSupper(MainPlayer.Instance.Hp);
                 string max_hp_str = GlobalFun.CountFormatSupper(MainPlayer.Instance.MaxHp);

                 Hp.text = string.Format("{0}/{1}", hp_str, max_hp_str);
                 
                 Vector3 scale = MpBlood.transform.localScale;

                 // Same bar formula as InitData: BloodLength 1, Hp 500, MaxHp 2000 gives 0.25.
                 scale.x = (MainPlayer.Instance.MaxHp == 0) ? 0.01f : BloodLength * ((float)MainPlayer.Instance.Hp / MainPlayer.Instance.MaxHp);
                 //多放分數點少少 以免叠加誤差 至少少于 每個人偏差的數量就行了points,不能太短了 所以血量給0 後能显示0.01
                 scale.x = (scale.x == 0) ? 0.01f : scale.x; 
                 MpBlood.transform.localScale = scale;
                 MpBlood.gameObject.SetActive(scale.x >= 0.01f);
	
                 // Percent is truncated integer math, e.g. Hp 149 of MaxHp 1000 gives 14, so the
                 // 15% auto-bottle test passes and the 20% low-HP warning is on. With no max HP yet
                 // the player counts as full.
                 int curHPPercent = (MainPlayer.Instance.MaxHp == 0) ? 100 : (int)((long)MainPlayer.Instance.Hp * 100 / MainPlayer.Instance.MaxHp);
                 // Uses the integer percent above, so the 20 percent boundary is inclusive: 200 of
                 // 1000 blinks, 201 of 1000 gives 20 and blinks too, 210 of 1000 gives 21 and does
                 // not.
                 isInLowHp = curHPPercent <= 20 && MainPlayer.Instance.Hp != 0;
                 // Automatic bottle use only happens on maps where the bottle button is shown,
                 // which setActiveByMapType decides.
                 if (AddHpBtn .activeInHierarchy)
                 {
                     
                    // Rising HP, such as a heal or a bottle taking effect, re-arms the automatic
                    // bottle for the next drop.
                    if (isUsedHp && stateType == (int)PropertyDefine.TYPE.HP && MainPlayer.Instance.Hp > (int) oldValue)
                     {
                        isUsedHp = false; 
                     }
                     // While auto-fighting, alive and holding bottles, a drop to 15 percent or
                     // less uses one bottle; Hp 150 of 1000 triggers, 151 gives 15 as well and
                     // triggers, 160 does not.
                     if (curHPPercent <= 15 && MainPlayer.Instance.IsAutoFighting && MainPlayer.Instance.HpBottle>0 && !MainPlayer.Instance.StateDead && !isUsedHp)
                     {
                         MainPlayer.Instance.UseHpBottle();
                         isUsedHp = true;
                     }

                 }

                 break;

             case (int)PropertyDefine.TYPE.CAMP:
                 MpCamp.spriteName = ClientRole.CampUIname(MainPlayer.Instance.Camp);
                 MpCamp.enabled = !string.IsNullOrEmpty(MpCamp.spriteName);
                
                 // Camp change prompt shows the new camp's name.
                 GameMessgeUI.ShowPrompt(string.Format(ErrorCodes.GetText(ErrorCodes.CAMP_JOIN_CAMP_TEXT), CampType.GetCampName(MainPlayer.Instance.Camp)));
                 break;

             case (int)PropertyDefine.TYPE.HP_BOTTLE:
                 int newhpbottle = MainPlayer.Instance.HpBottle;
                 int oldhpbottle = ((int)oldValue);
                 addHpCount.text = newhpbottle.ToString();
                 if (newhpbottle == 0) 
                 {
                     addHpCount.text = "+";
                 }
                // Only gains are announced: going from 3 to 5 bottles shows +2, spending one shows
                // nothing.
                if (newhpbottle > oldhpbottle)
                {
                    GameMessgeUI.ShowGamePromptInfo(string.Format(ErrorCodes.GetText(ErrorCodes.HP_BOTTLE_ADD_NUM), newhpbottle - oldhpbottle), GameMessgeUI.EnumGamePromptType.EnumGamePromptType_HpBottle);
                }
                 break;

             case (int)PropertyDefine.TYPE.EXPERIENCE:
                 // For experience the handler prints oldValue itself after the plus sign rather
                 // than a difference with the current value.
                 GameMessgeUI.ShowGamePromptInfo(string.Format(ErrorCodes.GetText(ErrorCodes.COMMON_EXP) + "+{0}", ((int)oldValue)), GameMessgeUI.EnumGamePromptType.EnumGamePromptType_Exp);
                 break;
             case (int)PropertyDefine.TYPE.MONEY:
                 {
                     // Times the money prompt and logs the delay in milliseconds.
                     long startTime = GameTimer.mtime;
                     if (MainPlayer.Instance.Money > ((int)oldValue))
                     {
                         GameMessgeUI.ShowGamePromptInfo(string.Format(ErrorCodes.GetText(ErrorCodes.COMMON_MONEY) + "+{0}", (MainPlayer.Instance.Money - ((int)oldValue))), GameMessgeUI.EnumGamePromptType.EnumGamePromptType_Money);
                     }

                     long endTime = GameTimer.mtime;
                     Debug.Log("MianFaceUI startTime=" + startTime + "ms, endTime=" + endTime + "ms, delayTime= " + (endTime - startTime) + "ms");
                 }
                 break;
             case (int)PropertyDefine.TYPE.MONTH_CARD_SCORE:
                 // Signed change: a gain of 5 appends 5 to the add text, a loss of 5 appends -5 to
                 // the subtract text; no change shows nothing. Non-zero changes also go to chat.
                 int ret = MainPlayer.Instance.MonthCardScore - (int)oldValue;
                 string strScore = null;
                 if (ret > 0)
                 {
                     strScore = ErrorCodes.GetText(ErrorCodes.COMMON_MONTHCARDSCORE_ADD) + ret;
                 }
                 else if (ret < 0)
                 {
                     strScore = ErrorCodes.GetText(ErrorCodes.COMMON_MONTHCARDSCORE_SUB) + ret;
                 }
                 if (strScore != null)
                 {
                     GameMessgeUI.ShowGamePromptInfo(strScore, GameMessgeUI.EnumGamePromptType.EnumGamePromptType_Exp);
                     Chat.AddChatSystemMsg(strScore);
                 }
            break;
             case (int)PropertyDefine.TYPE.HONOR:
                 // Only honor gains are announced, in both the prompt and chat.
                 if (MainPlayer.Instance.Honor > ((int)oldValue))
		         { 
                     GameMessgeUI.ShowGamePromptInfo(string.Format(ErrorCodes.GetText(ErrorCodes.COMMON_HONOR) + "+{0}", (MainPlayer.Instance.Honor - ((int)oldValue))), GameMessgeUI.EnumGamePromptType.EnumGamePromptType_Honor);
                     Chat.AddChatSystemMsg(string.Format(ErrorCodes.GetText(ErrorCodes.SYSTEM_GET_HONOR), MainPlayer.Instance.Honor - ((int)oldValue)));
                 }
                 break;
             case (int)PropertyDefine.TYPE.FIGHT_VALUE:
                 // The prompt component gets old and new fight value and shows the change itself.
                 GameMessgeUI.ShowFightValueChanged((int)oldValue, MainPlayer.Instance.FightValue);
                 break;
             case (int)PropertyDefine.TYPE.VIP_LEVEL:
                 // Any VIP level change opens the expiry reminder box.
                 OnVipSurplusTime();
                 break;

             case (int)PropertyDefine.TYPE.MILITARY_ORDERS:
                 // Military orders are announced in both directions, with a + or - amount and a
                 // matching chat line.
                 if (MainPlayer.Instance.military_orders > ((int)oldValue))
                {
                    GameMessgeUI.ShowGamePromptInfo(string.Format(ErrorCodes.GetText(ErrorCodes.COMMON_MILITRAY_ORDER) + "+{0}", (MainPlayer.Instance.military_orders - ((int)oldValue))), GameMessgeUI.EnumGamePromptType.EnumGamePromptType_MilitrayOrder);
                    Chat.AddChatSystemMsg(string.Format(ErrorCodes.GetText(ErrorCodes.SYSTEM_GET_MILITARY_ORDER), MainPlayer.Instance.military_orders - ((int)oldValue)));
                }
                else if (MainPlayer.Instance.military_orders < ((int)oldValue))
                {
                    GameMessgeUI.ShowGamePromptInfo(string.Format(ErrorCodes.GetText(ErrorCodes.COMMON_MILITRAY_ORDER) + "-{0}", ((int)oldValue - MainPlayer.Instance.military_orders)), GameMessgeUI.EnumGamePromptType.EnumGamePromptType_MilitrayOrder);
                    Chat.AddChatSystemMsg(string.Format(ErrorCodes.GetText(ErrorCodes.SYSTEM_USE_MILITARY_ORDER), ((int)oldValue - MainPlayer.Instance.military_orders)));
                }
                break;

             case (int)PropertyDefine.TYPE.WARLORD_COMBOCOUNT:
                 OnWarlordComboCountChanged();
                 break;
             case (int)PropertyDefine.TYPE.COUNTRY_POSITION_KING:
                 // Becoming king plays the crown effect; any other non-civilian post plays the
                 // rank effect and names the post; a civilian post shows nothing.
                 if (MainPlayer.Instance.IsKing)
                 {
                     PlayBecomeKingEffect();
                 }
                 else if (!MainPlayer.Instance.IsCivy)
                 {
                     PlayOfficialChangeEffect();
                     GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.COUNTRY_POSITION_PROPMT) + MiscCountryConfig.GetHeadString(MainPlayer.Instance.official_position));
                 }
                 break;
             case (int)PropertyDefine.TYPE.REPUTATION:
                 // Only reputation gains are announced.
                 if (MainPlayer.Instance.reputation > ((int)oldValue))
                 {
                     GameMessgeUI.ShowGamePromptInfo(string.Format(ErrorCodes.GetText(ErrorCodes.COMMON_REPUTATION) + "+{0}", (MainPlayer.Instance.reputation - ((int)oldValue))), GameMessgeUI.EnumGamePromptType.EnumGamePromptType_Reputation);
                 }
                 break;
         }
    }

    /// <summary>
    /// HideParent holds the HUD parts hidden while the function panel is open; the quest background
    /// is recomputed on show because row count may have changed while hidden.
    /// </summary>
    public static void SetHideParentActive(bool active)
    {
        if (instance_)
	    {
            if (instance_.HideParent.activeInHierarchy != active)
            {
                instance_.HideParent.SetActive(active);
            }

		    if (active)
		    {		
				instance_.UpdatequestBKSize ();
		    }
	    }
    }

    /// <summary>
    /// Toggles the function panel. The collider acts as a busy flag: it is turned off here and
    /// turned back on only by HideMainFaceFinished, so repeated calls in between return at once.
    /// </summary>
    public void ShowAndCloseFuncObj()
    {
        if (co_.enabled == false)
            return;

        co_.enabled = false;
        SetHideParentActive(false);
        FuncUI.ShowAndCloseFuncObj();
    }

    /// <summary>
    /// Same as ShowAndCloseFuncObj but always opens and skips the busy check; it is also the
    /// callback the head-arrow guides call by name.
    /// </summary>
    public void ShowFuncObj()
    {
        co_.enabled = false;
        SetHideParentActive(false);
        FuncUI.ShowFuncObj();
    }

    /// <summary>
    /// Closes the function panel and brings the hidden HUD parts back; LateUpdate calls it on any
    /// click or touch while the panel is open.
    /// </summary>
    public void CloseFuncObj()
    {
        co_.enabled = false;
        SetHideParentActive(true);
        FuncUI.CloseFuncObj();
    }

    /// <summary>
    /// Re-arms ShowAndCloseFuncObj after the panel animation finishes.
    /// </summary>
    public static void HideMainFaceFinished()
    {
        if (instance_)
            instance_.co_.enabled = true;
    }

    /// <summary>
    /// Opens the target action menu only on city, dungeon, border or battlefield maps and only for
    /// a player target; a non-player target hides it. The invite button also needs group invite
    /// rights and a target outside any group.
    /// </summary>
    public void ShowPlayerMenuOperate()
    {

        if(World.IsCity()||World.IsDungeon()||World.IsBorder()|| World.IsBattleField())
        {
            if (selectcr_!=null)
            {
                if (selectcr_!= null && selectcr_.IsPlayer)
                {
                    GroupInviteButton.SetActive(GroupMemberType.IsHaveCompetence(MainPlayer.Instance.GroupType) && !selectcr_.IsInGroup());
                    TargetOperateGrid.gameObject.SetActive(true);
                    TargetOperateGrid.Reposition();
                }
                else
                {
                   HidePlayerMenuOperate();
                   return;
                }

            }
            

    }
    }

    public void HidePlayerMenuOperate()
    {
        TargetOperateGrid.gameObject.SetActive(false);
    }

    /// <summary>
    /// Bound to the head click through ClickPlayerHead.
    /// </summary>
    public void TogglePlayerMenuOperate()
    {
        if (TargetOperateGrid.gameObject.activeInHierarchy)
        {
            HidePlayerMenuOperate();
        }
        else
        {
            ShowPlayerMenuOperate();
        }
    }

    /// <summary>
    /// Each menu action acts on the current target when there is one and always closes the menu.
    /// </summary>
    public void ShowChatWindow()
    {
        if (selectcr_ != null)
        {
            ChatUI.takePlayerToChat(selectcr_.Name);
        }

        HidePlayerMenuOperate();
    }

    public void AddFriendHandler()
    {
        if (selectcr_ != null)
        {
        	MainPlayer.Instance.SendAddRelationMsg(selectcr_.Sn, selectcr_.Name, RelationDefine.RELATION_FRIEND);
        }
        
        HidePlayerMenuOperate();
    }

    public void GroupInviteHandler()
    {
        if (selectcr_ != null)
        {
            MainPlayer.Instance.GroupInviteRequest(selectcr_.Sn);
        }
        HidePlayerMenuOperate();
    }

    public void ShowPlayerProperty()
    {
        if (selectcr_ != null)
        {
            QueryPlayer.SendQuery(selectcr_.Sn);
        }
        HidePlayerMenuOperate();
    }

    /// <summary>
    /// Chooses a tip window by item category: IK1 values 1, 2, 3, 4 and 6 get the item tip; 0 gets
    /// an equipment tip, as a comparison when the player wears something in the same IK3 slot;
    /// other values show nothing. ShowItemTip returns null with no HUD, so a live HUD is needed.
    /// </summary>
    public static void ShowTip(ClientItem it, int count, Vector3 pos)
    {
        if (it.reference.IK1 == 1 || it.reference.IK1 == 2 || it.reference.IK1 == 3 || it.reference.IK1 == 4 || it.reference.IK1 == 6)//1=道具,2=任務道具
        {
            GameObject Tipobj = ShowItemTip();
            ItemTipUI Tip = Tipobj.GetComponent<ItemTipUI>();
            Tip.UpdateItemInfo(it, 0, "UseInChat");
            TipControl Tipcontrol = Tipobj.GetComponent<TipControl>();
            Tipcontrol.SetTipPos(pos);
        }
        else
            if (it.reference.IK1 == 0)//0=裝備類
            {
                ClientItem equip = MainPlayer.Instance.GetEquipByIK3FromEquips(it.reference.IK3);
                GameObject Tipobj;
                if (equip != null)
                {
                    Tipobj = ShowCompareEquipTip();
                    CompareEquipTipUI Tip = Tipobj.GetComponent<CompareEquipTipUI>();
                    Tip.UpdateEquipsInfo(it, equip, 0, "UseInChat");
                }
                else
                {
                    Tipobj = ShowEquipTip();
                    EquipTipUI Tip = Tipobj.GetComponent<EquipTipUI>();
                    Tip.UpdateEquipInfo(it, 0, "UseInChat");
                }
                TipControl Tipcontrol = Tipobj.GetComponent<TipControl>();
                Tipcontrol.SetTipPos(pos);
            }
    }

    /// <summary>
    /// Builds a temporary ClientItem from refid and count and shows its tip.
    /// </summary>
    public static void ShowTip(int ID, int count, Vector3 pos)
    {
        ClientItem it = ClientItem.Create(ID, count);
        ShowTip(it, count, pos);
    }

    /// <summary>
    /// Opens the item tip window once and keeps the object; later calls just reactivate it. Returns
    /// null when no HUD exists.
    /// </summary>
    public static GameObject ShowItemTip()
    {
        if (instance_ != null)
        {
            if (instance_.ItemTipTf == null)
            {
                instance_.ItemTipTf = WindowControl.ShowWindowWithCheckCoExist((int)WindowControl.Win_ID.ItemTipUI, false, true, true);
            }
            else if (!instance_.ItemTipTf.activeInHierarchy)
            {
                instance_.ItemTipTf.SetActive(true);
            }
            return instance_.ItemTipTf;
        }
        else
        {
            return null;
        }
    }

    /// <summary>
    /// Same lazy-create and reuse scheme for the equipment tip.
    /// </summary>
    public static GameObject ShowEquipTip()
    {
        if (instance_ != null)
        {
            if (instance_.EquipTipTf == null)
            {
                instance_.EquipTipTf = WindowControl.ShowWindowWithCheckCoExist((int)WindowControl.Win_ID.EquipTipUI, false, true, true);
            }
            else if (!instance_.EquipTipTf.activeInHierarchy)
            {
                instance_.EquipTipTf.SetActive(true);
            }
            return instance_.EquipTipTf;
        }
        else
        {
            return null;
        }
    }

    /// <summary>
    /// Same lazy-create and reuse scheme for the equipment comparison tip.
    /// </summary>
    public static GameObject ShowCompareEquipTip()
    {
        if (instance_ != null)
        {
            if (instance_.CompareEquipTipTf == null)
            {
                instance_.CompareEquipTipTf = WindowControl.ShowWindowWithCheckCoExist(
                    (int)WindowControl.Win_ID.CompareEquipTipUI, false, true, true);
            }
            else if (!instance_.CompareEquipTipTf.activeInHierarchy)
            {
                instance_.CompareEquipTipTf.SetActive(true);
            }
            return instance_.CompareEquipTipTf;
        }
        else
        {
            return null;
        }
        
    }

    /// <summary>
    /// Property handler for the selected role only, registered in OnSelectedTargetChanged; it reads
    /// selectcr_, not cr.
    /// </summary>
    private void SelectBasePropertyChanged(ClientRole cr, int stateType, object oldValue)
    {
        switch (stateType)
        {
            case (int)PropertyDefine.TYPE.HP:
            case (int)PropertyDefine.TYPE.MAXHP:       
                string hp_str = GlobalFun.CountFormatSupper(selectcr_.Hp);
                string max_hp_str = GlobalFun.CountFormatSupper(selectcr_.MaxHp);

                selecthp.text = string.Format("{0}/{1}", hp_str, max_hp_str);

                Vector3 scale = selectblood.transform.localScale;
                // Unlike the player bar, a target with MaxHp 0 shows a full bar. Example: width 1,
                // Hp 750, MaxHp 1000 gives 0.75.
                scale.x = selectcr_.MaxHp == 0 ? selectcrBloodLength : selectcrBloodLength * ((float)selectcr_.Hp / selectcr_.MaxHp);
                //多放分數點少少 以免叠加誤差 至少少于 每個人偏差的數量就行了points 
                scale.x = (scale.x == 0) ? 0.01f : scale.x; 
               
                selectblood.transform.localScale = scale;

                selectblood.gameObject.SetActive(scale.x >= 0.01f);
                break;

            case (int)PropertyDefine.TYPE.CAMP://國家
                selectcamp.spriteName = ClientRole.CampUIname(selectcr_.Camp);
                selectcamp.enabled = !string.IsNullOrEmpty(selectcamp.spriteName );
                break;
        }
    }

    /// <summary>
    /// Updates the target frame for a new selection. A null target or an AI object hides the frame
    /// and unregisters the old role's handler.
    /// </summary>
    void OnSelectedTargetChanged(ClientRole kTarget)
    {
        if (!instance_)
        {
            return;
        }

        if (kTarget == null || kTarget.RoleRef.isObjectAI)
        {
            SelectTf.gameObject.SetActive(false);

            if (selectcr_ != null)
            {
                selectcr_.UnregBasePropertyHandler(new Action<ClientRole, int, object>(SelectBasePropertyChanged),
                    (int)PropertyDefine.TYPE.HP, (int)PropertyDefine.TYPE.MAXHP, (int)PropertyDefine.TYPE.CAMP);

                selectcr_ = null;
            }
        }
        else
        {
            SelectTf.gameObject.SetActive(true);

            // Handlers are swapped only when the target actually changes, so reselecting the same
            // role does not register a second handler.
            if (selectcr_ != kTarget)
            {
                if (selectcr_ != null)
                {
                    selectcr_.UnregBasePropertyHandler(new Action<ClientRole, int, object>(SelectBasePropertyChanged),
                        (int)PropertyDefine.TYPE.HP, (int)PropertyDefine.TYPE.MAXHP, (int)PropertyDefine.TYPE.CAMP);
                }

                selectcr_ = kTarget;
                selectcr_.RegBasePropertyHandler(new Action<ClientRole, int, object>(SelectBasePropertyChanged),
                    (int)PropertyDefine.TYPE.HP, (int)PropertyDefine.TYPE.MAXHP, (int)PropertyDefine.TYPE.CAMP);

            }

            selecthp.enabled = true;

            string hp_str = GlobalFun.CountFormatSupper(selectcr_.Hp);
            string max_hp_str = GlobalFun.CountFormatSupper(selectcr_.MaxHp);

            selecthp.text = string.Format("{0}/{1}", hp_str, max_hp_str);
            
            HidePlayerMenuOperate();
            selectname.text = kTarget.Name;
            selectlevel.text = kTarget.Level.ToString();
            selectcamp.spriteName = ClientRole.CampUIname(kTarget.Camp);
            // Camp icons appear only for player targets with a known camp sprite.
            selectcamp.enabled = !string.IsNullOrEmpty (selectcamp.spriteName) && selectcr_.IsPlayer;
            Vector3 scale = selectblood.transform.localScale;
            scale.x = selectcr_.MaxHp == 0 ? selectcrBloodLength : selectcrBloodLength * ((float)selectcr_.Hp / selectcr_.MaxHp);
            //多放分數點少少 以免叠加誤差 至少少于 每個人偏差的數量就行了points 
            scale.x = (scale.x == 0) ? 0.01f : scale.x; 

            selectblood.transform.localScale = scale;
            selectblood.gameObject.SetActive(scale.x >= 0.01f);
            // MonsterType.IsBoss picks one of two blood-bar sprites.
            selectblood.spriteName = MonsterType.IsBoss(selectcr_.RoleRef.monster_type) ? "xuetiao4" : "xuetiao3";
            // Players show their occupation head; other roles show their configured icon.
            if (selectcr_.IsPlayer)
            {
                selecthead.spriteName = ClientRole.HeadUIname(kTarget.Occupation);
            }
            else
            {
                selecthead.spriteName = UIManager.GetUISprintname(selectcr_.RoleRef.Icon);
            }
        }
    }

    /// <summary>
    /// With no bottles the purchase window opens; otherwise a bottle is used only when the cooldown
    /// overlay is empty and the player is alive.
    /// </summary>
    void AddHpBtnClick()
    {
        if (MainPlayer.Instance.HpBottle == 0)
        {
            bloodBottle.OpenHpBottleUI();
        }
        else if (Blood_CD.fillAmount <= 0 && !MainPlayer.Instance.StateDead)
        {
            MainPlayer.Instance.UseHpBottle();
        }
    }

    /// <summary>
    /// Sets the chat button label for private, team, group and faction channels; any other channel
    /// clears the label. Its color always comes from ChatMiddle.
    /// </summary>
    public void GetNewChatMessaget(int type)
    {
        switch (type)
        {
            case Chat.MSG_CHANNEL_PRIVATE:
                ChatButtonText.text = ErrorCodes.GetText(ErrorCodes.CHAT_MIANFACE_BUTTON_PRIVATE);
                break;
            case Chat.MSG_CHANNEL_TEAM:
                ChatButtonText.text = ErrorCodes.GetText(ErrorCodes.CHAT_MIANFACE_BUTTON_TEAM);
                break;
            case Chat.MSG_CHANNEL_GROUP:
                ChatButtonText.text = ErrorCodes.GetText(ErrorCodes.CHAT_MIANFACE_BUTTON_GROUP);
                break;
            case Chat.MSG_CHANNEL_FACTION:
                ChatButtonText.text = ErrorCodes.GetText(ErrorCodes.CHAT_MIANFACE_BUTTON_CAMP);
                break;
            default:
                ChatButtonText.text = string.Empty;
                break;
        }
        ChatButtonText.color = ChatMiddle.GetChannelColor(type);
    }

    /// <summary>
    /// Opening chat clears the remembered channel.
    /// </summary>
    public void OnChat()
    {
        ChatUI.OpenChatMianFace();
        Chat.Instance.ClearLastMessageChannel(); 
    }

    void ShowInterActive()
    {
        InterActive.OpenInterActive();
    }


    /// <summary>
    /// Shows or hides map-dependent buttons after each map load. The fight record button appears on
    /// the five map kinds that OpenFightRank can request a ranking for; activity shortcuts appear
    /// only on normal maps.
    /// </summary>
    public void setActiveByMapType()
    {
        CloseFuncObj();
        SetPushShortCutActive(UIGridType.FightRecord, (MiscDungeon.IsWorldBoss(World.currentMap.ID) || MiscDungeon.IsWarlords(World.currentMap.ID) || MiscDungeon.IsGroupTerritory(World.currentMap.ID) || MiscContestProxy.IsContestFirstDungeon(World.currentMap.ID) || MiscDungeon.IsCrossBattleMatch(World.currentMap.ID)));
        // Exit is offered on every non-normal map except warlords.
        SetPushShortCutActive(UIGridType.ExitDungeon, (!World.IsNormal() && !MiscDungeon.IsWarlords(World.currentMap.ID)));
        mainFaceCountryWar.gameObject.SetActive(World.IsCountryWar());
		mainFaceCountryMelee.gameObject.SetActive(World.IsCountryMelee());
        ButtonAutoFight.SetActive(CanOpenAutoFight());
        // The bottle button needs a map kind that allows bottles and excludes battlefield, offline
        // arena, contest, cross battle and match maps and map refid 452; the GUIDE_FLAG_IS_MIAO
        // flag must also be set.
        AddHpBtn.SetActive((World.IsCountryWar() ||( World.IsDungeon() && !MiscDungeon.IsBattleField(World.currentMap.ID)&& !MiscDungeon.IsOfflineArena(World.currentMap.ID) ) || World.IsBorder() || World.IsBattleField() || World.IsCountryMelee()) && (!MiscDungeon.IsBattleField(World.currentMap.ID) && !MiscDungeon.IsOfflineArena(World.currentMap.ID) && MainPlayer.Instance.IsGuideFlagSet(MainPlayer.GUIDE_FLAG_IS_MIAO) && !MiscContestProxy.IsContestDungeon(World.currentMapRefid) && World.currentMapRefid != 452 && !MiscDungeon.IsCrossBattleMatch(World.currentMap.ID)) && !MiscDungeon.IsCrossBattle(World.currentMap.ID));
        if (MiscDungeon.IsBattleField(World.currentMap.ID) || MiscDungeon.IsOfflineArena(World.currentMap.ID))
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.FIGHT_WILL_START);
        }
        // Sprite follows auto-fight state; OnEventAutoFight repeats this on each change.
        StartAut0Fight.spriteName = MainPlayer.Instance.IsAutoFighting ? "icon_tingzhizidongzhandou" : "icon_zidongzhandou";
        SetPushShortCutActive(UIGridType.MysteryShop, World.IsNormal() && MainPlayer.Instance.CheckMysteryOpen());
        SetPushShortCutActive(UIGridType.ContestFixtures, (MiscContestProxy.IsContestSecondDungeon(World.currentMapRefid) || World.IsCountryMelee()));
        SetPushShortCutActive(UIGridType.IbVipScale, World.IsNormal() && MainPlayer.Instance.CheckVipDiscountOpen());        
        SetPushShortCutActive(UIGridType.HeavenlyLuck, World.IsNormal() && MainPlayer.Instance.CheckHeavenlyLuckOpen());        
        SetPushShortCutActive(UIGridType.ResistEnemy, World.IsNormal() && MainPlayer.Instance.CheckResistEnemyOpen());        
        SetPushShortCutActive(UIGridType.ResistEnemyFestival, World.IsNormal() && MainPlayer.Instance.CheckResistEnemyFestivalOpen());
		SetPushShortCutActive(UIGridType.HolidayActivity, World.IsNormal() && MainPlayer.Instance.CheckHolidayActivityOpen());		
        SetPushShortCutActive(UIGridType.CrossServerActivity, World.IsNormal()&&MainPlayer.Instance.CheckCrossActivityOpen());
        if (!World.IsNormal())
        {
            ButtonHeavenlyLuck.SetActive(false);
            ButtonResistEnemy.SetActive(false);
            ButtonResistEnemyFestival.SetActive(false);
        }
    }

    /// <summary>
    /// Country war maps always allow auto-fight; elsewhere it needs a non-city map, the MIAO guide
    /// flag, and none of the battlefield, warlords, ready-battlefield, contest or cross battle
    /// maps.
    /// </summary>
    public bool CanOpenAutoFight()
    {
        if (World.IsCountryWar())
        {
            return true;
        }

        return !World.IsCity() && MainPlayer.Instance.IsGuideFlagSet(MainPlayer.GUIDE_FLAG_IS_MIAO)
            && !MiscDungeon.IsBattleField(World.currentMap.ID) && !MiscDungeon.IsWarlords(World.currentMap.ID)
            && !MiscDungeon.IsReadyBattleField()
            && !MiscContestProxy.IsContestDungeon(World.currentMapRefid)
              && !MiscDungeon.IsCrossBattleMatch(World.currentMapRefid) && MiscDungeon.IsCrossBattle(World.currentMapRefid) == false;
    }
    private void OpenWorldMap()
    {
        WorldMapUI.OpenWorldMapUI();
    }

    public void OpenSoulFactory()
    {
        SoulFactoryUI.OpenSoulFactoryUI();
    }

    /// <summary>
    /// Asks before leaving; only the first button (OK) exits.
    /// </summary>
    public void OnExitDungeon()
    {
        CommonMsgBoxUI.CreateCommonMsgBox(OnHandleExitDungeonWindow, ErrorCodes.GetText(ErrorCodes.DUNGEON_EXIT_DUNGEON_TEXT),
                                          ErrorCodes.GetText(ErrorCodes.DUNGEON_IS_EXIT_DUNGEON),
                                          ErrorCodes.GetText(ErrorCodes.COMMON_OK),
                                          ErrorCodes.GetText(ErrorCodes.COMMON_CANCEL),
                                          0, UIWidget.Pivot.Center);
    }

    private void OnHandleExitDungeonWindow(CommonMsgBoxUI.CommonMsg om)
    {
        if (om.ct_ == CommonMsgBoxUI.ClickType.First)
        {
            MainPlayer.Instance.ExitDungeon();
        }
    }

    /// <summary>
    /// Ends guide action 12 when it is running, then toggles: while auto-fighting it sends a ground
    /// move to the player's own position, otherwise it starts the auto-kill route from there on the
    /// current map.
    /// </summary>
    public void onHandleButtonAutoFight()
    {
        if (NoviceGuideUI.IsDoNoviceGuideAction(12))
        {
            NoviceGuideUI.SetNoviceAction(-1);
        }

        if (MainPlayControl.Instance)
        {
            if (MainPlayer.Instance.IsAutoFighting)
                AutoMove.GotoGround(MainPlayControl.Instance.Position.x, MainPlayControl.Instance.Position.z);
            else
                AutoMove.Goto_AutoKillMonster(MainPlayControl.Instance.Position.x, MainPlayControl.Instance.Position.z, World.currentMap.ID);
        }
    }

    /// <summary>
    /// The indicator stays hidden during slow-motion animation even while auto-fighting.
    /// </summary>
    public void OnEventAutoFight(bool ret)
    {
        StartAut0Fight.spriteName = MainPlayer.Instance.IsAutoFighting ? "icon_tingzhizidongzhandou" : "icon_zidongzhandou";
        if (AutoFightSprite)
        {
            AutoFightSprite.SetActive(ret && !XYRoleMotionAnimator.PlaySlowAni);
        }
    }

    /// <summary>
    /// The speed argument is not read; a slow-animation change only re-evaluates the auto-fight
    /// indicator.
    /// </summary>
    public void SetAniSpeed(float anispeed)
    {
        OnEventAutoFight(MainPlayer.Instance.IsAutoFighting);
    }

    public void OnEventAutoPath(bool ret)
    {
        if (AutoPathSprite != null)
        {
            AutoPathSprite.SetActive(ret);
        }
    }

    /// <summary>
    /// Per-frame polling for state that has no event.
    /// </summary>
    void Update()
    {
        UpdateRadar();
        UpdateLowHpPrompt();
        // Mirrors WindowControl's fullscreen state into the overlay, touching it only on change.
        if (WindowControl.HasFullScreenWindowShow())
        {
            if (!fullscreenUI.activeInHierarchy)
            {
                fullscreenUI.SetActive(true);
            }
        }
        else
        {
            if (fullscreenUI.activeInHierarchy)
            {
                fullscreenUI.SetActive(false);
            }
        }

        TreasureUpdate();
        UpdateWarlords();
        UpdateBattleField();
        UpdatePVPIcon();
        // Bottle cooldown: fill is remaining over total, and the label shows remaining
        // milliseconds divided by 1000 plus one. For example, 2500 ms shows 3, 999 shows 1, and
        // exactly 1000 shows 2.
        if (Blood_CD.gameObject.activeInHierarchy)
        {
            int tmRemain = MainPlayer.Instance.CDGetHpBottle(0).remain;
            if (MainPlayer.Instance.CDGetHpBottle(0).total > 0 && tmRemain > 0)
            {
                Blood_CD.fillAmount = (float)tmRemain / (float)MainPlayer.Instance.CDGetHpBottle(0).total;
                Blood_CD_time.text = (tmRemain /1000 + 1).ToString();
            }
            else
            {
                Blood_CD_time.text = string.Empty;
                Blood_CD.fillAmount = 0;
            }
        }

        // Hides the combo prompt once its 3 second deadline passes.
        if (BeheadsPromptObject.activeInHierarchy && GameTimer.mtime > BeheadDispearTime)
        {
            BeheadsPromptObject.SetActive(false);
        }
        UpdateContestSecond();        //contest
        UpdateTerritory();
        // Clock label in server time, hours and minutes.
        SeverTime_.text = XYTime.StandardTimeString(XYTime.ServerTime, "HH:mm");
        UpdateCrossBattleMatch();
        UpdateRoomEscape();
    }

    /// <summary>
    /// Closes the function panel on any mouse release or touch. Nothing happens while the UI is
    /// pressed, the main HUD parts are showing (panel closed), a fullscreen window is up, or a
    /// guide is running.
    /// </summary>
    void LateUpdate()
    {
        if (UIManager.isUIPressed() || HideParent.activeInHierarchy ||fullscreenUI.activeInHierarchy || NoviceGuideUI.IsDoNoviceGuideOrFuncOpen())
        {
            return;
        }
        
        if (Input.GetMouseButtonUp(0) || Input.GetMouseButtonUp(1) || Input.GetMouseButtonUp(2) || Input.touchCount > 0)
        {
            CloseFuncObj();
        }
    }

    public void ClickPlayerHead()
    {
        TogglePlayerMenuOperate();
    }

    /// <summary>
    /// While low HP lasts, the blink phase flips every 400 ms or more and starts a 0.5 s alpha
    /// tween in the opposite direction from the colour just set. Leaving low HP hides the overlay.
    /// </summary>
    void UpdateLowHpPrompt()
    {
        if (!LowHpPrompt)
            return;

        if (isInLowHp)
        {
            LowHpPrompt.gameObject.SetActive(true);
            if (GameTimer.mtime - LowHpPromptTime > 400)
            {
                isLowHpIn = !isLowHpIn;
                if (isLowHpIn)
                {
                    LowHpPrompt.color = new Color(1f, 1f, 1f, 0f);
                    TweenAlpha.Begin(LowHpPrompt.gameObject, 0.5f, 1f);
                }
                else
                {
                    LowHpPrompt.color = new Color(1f, 1f, 1f, 1f);
                    TweenAlpha.Begin(LowHpPrompt.gameObject, 0.5f, 0f);
                }

                LowHpPromptTime = GameTimer.mtime;
            }
        }
        else
        {
            isInLowHp = false;

            LowHpPrompt.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Cities use a minimap button with the radar closed and the grid shifted 65 units right; other
    /// maps show the minimap and open the radar on it.
    /// </summary>
    void setRadarInfo()
    {
        if (World.IsCity())
        {
            minmapBtn.SetActive(true);
            minmap.SetActive(false);
            Radar.Instance.Close();
            UIGridParent_.localPosition = new Vector3(65f, 0f, 0f);
        }
        else
        {
            minmapBtn.SetActive(false);
            minmap.SetActive(true);
            Radar.Instance.Open(MinimapObjectContainer, MapSpriteObject, RadarRender);
            UIGridParent_.localPosition = new Vector3(0f, 0f, 0f);

        }
    }

    /// <summary>
    /// The radar only runs outside cities, matching setRadarInfo.
    /// </summary>
    void UpdateRadar()
    {
        if(!World.IsCity())
        Radar.Instance.Update();
    }

    /// <summary>
    /// Hides all four buff slots, then lets ForeachBuff refill them in order.
    /// </summary>
    public void OnBuffChanged(ClientRole role, ClientBuff buf)
    {
        BuffOne.SetActive(false);
        BuffTwo.SetActive(false);
        BuffThree.SetActive(false);
        BuffFour.SetActive(false);
        role.ForeachBuff(RefreshBuffIcon);
    }

    /// <summary>
    /// Hides every buff slot without refilling.
    /// </summary>
    public void ClearBuffIcon(ClientRole role, ClientBuff buf)
    {
        BuffOne.SetActive(false);
        BuffTwo.SetActive(false);
        BuffThree.SetActive(false);
        BuffFour.SetActive(false);
    }

    /// <summary>
    /// Puts a buff into the first free slot. It returns false for null or when all four slots are
    /// taken, true otherwise; buffs with no icon file take no slot.
    /// </summary>
    public bool RefreshBuffIcon(ClientBuff buf)
    {
        if (buf == null)
        {
            return false;
        }

        if (string.IsNullOrEmpty(buf.reference.IconFile))
        {
            return true;
        }

        GameObject buffObj = null;
        UISprite buffIcon = null;
        UISprite buffBg = null;

        if (!BuffOne.activeSelf)
        {
            buffObj = BuffOne;
            buffIcon = BuffIconOne;
            buffBg = BuffBackgroundOne;
        }
        else if (!BuffTwo.activeSelf)
        {
            buffObj = BuffTwo;
            buffIcon = BuffIconTwo;
            buffBg = BuffBackgroundTwo;
        }
        else if (!BuffThree.activeSelf)
        {
            buffObj = BuffThree;
            buffIcon = BuffIconThree;
            buffBg = BuffBackgroundThree;
        }
        else if (!BuffFour.activeSelf)
        {
            buffObj = BuffFour;
            buffIcon = BuffIconFour;
            buffBg = BuffBackgroundFour;
        }
        else
        {
            return false;
        }

        // Green-side or red-side background is chosen by IsBuff on the reference.
        if (buffObj)
        {
            buffObj.SetActive(true);

			if (buf.reference.IsBuff)
			{
                buffBg.spriteName = "bg_buff_blue";
			}
			else
			{
                buffBg.spriteName = "bg_buff_red";
			}

            buffIcon.spriteName = UIManager.GetUISprintname(buf.reference.IconFile);
        }
        return true;
    }

    /// <summary>
    /// On online arena match maps shows time until the next match round. Example: interval 60,
    /// TimeLimit 600, TimeLeft 530 gives elapsed 70, 70 % 60 = 10, so 50 seconds.
    /// </summary>
    public void SetIsBattleFieldMatchMap(bool ret)
    {
        MatchTimeLabel.gameObject.SetActive(ret);

        if (ret)
        {
            ActivityReference remain = Global.activity_mgr.GetReference((int)ActivityDefine.TYPE.START_ONLINEARENA_MATCH);

            if (remain != null)
            {
                MatchTimeLabel.gameObject.SetActive(remain.IsOpen);
                if (remain.IsOpen)
                {
                    int interval = MiscOnlineArenaProxy.GetMatchInterval() - (remain.TimeLimit - remain.TimeLeft) % MiscOnlineArenaProxy.GetMatchInterval();
                    MatchTimeLabel.text = ErrorCodes.GetText(ErrorCodes.BATTLEFIELD_MATCH_TIME) + GameTimer.GetTimeString(interval);
                }
            }
        }
    }

    /// <summary>
    /// Refreshes the match countdown every frame on match maps.
    /// </summary>
    public void UpdateBattleField()
    {
        if (World.currentMap == null)
        {
            return;
        }

        if (!MiscOnlineArenaProxy.IsMatchMap(World.currentMap.ID))
        {
            return;
        }

        SetIsBattleFieldMatchMap(true);
    }

    //王城保卫界面
    public void setIsKingRefence(bool ret)
    {
        KingRefenceObject.SetActive(ret);
        if (ret)
        {
            Vector3 kingHp = KingHp.transform.localScale;
            kingHp.x = KingBloodLengh;
            KingHp.transform.localScale = kingHp;
            RoleReference roleRef = Global.role_mgr.GetReference(Global.config.king_defence.KingRefId);
            if (roleRef != null)
            {
                KingHead.spriteName = UIManager.GetUISprintname(roleRef.Icon);
            }
            KingRefenceWave.text =
                string.Format(ErrorCodes.GetText(ErrorCodes.DUNGEON_TIMES) + ":{0}/{1}", ActivityData.Instance.mKingDefeceData.mWaveCount + 1,
                    Global.config.king_defence.MaxWave);
            KingEnemyLeft.text = string.Format(ErrorCodes.GetText(ErrorCodes.ENEMY_LEFT)+":" + ActivityData.Instance.mKingDefeceData.mEnemyCount);
            if (ActivityData.Instance.mKingDefeceData.mWaveCount == 0)
            {
                GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.DUNGEON_KING_DEFENCE_START));
            }
        }
    }

    /// <summary>
    /// Returns early while max HP is 0, so there is no division by zero. Example: width 1, HP 250,
    /// max 1000 gives 0.25; tiny results are floored at 0.001.
    /// </summary>
    public void SetKingRefence()
    {
        KingDefenceData data = ActivityData.Instance.mKingDefeceData;
        Vector3 kingHp = KingHp.transform.localScale;
        if (data.mKingMaxHp == 0)
        {
            return;
        }
        kingHp.x = KingBloodLengh * data.mKingHp / data.mKingMaxHp;
        if (kingHp.x < 0.001)
        {
            kingHp.x = 0.001f;
        }
        KingHp.transform.localScale = kingHp;
        KingEnemyLeft.text = string.Format(ErrorCodes.GetText(ErrorCodes.ENEMY_LEFT)+":{0}", data.mEnemyCount);
    }

    /// <summary>
    /// Each new wave shows the configured hint and the updated wave number.
    /// </summary>
    public void SetKingRefenceWave()
    {
        GameMessgeUI.ShowPrompt(Global.config.king_defence.NextWaveHint);
        KingRefenceWave.text =
            string.Format(ErrorCodes.GetText(ErrorCodes.DUNGEON_TIMES) + ":{0}/{1}", ActivityData.Instance.mKingDefeceData.mWaveCount + 1,
                Global.config.king_defence.MaxWave);
    }

    public void OnEnterKingDefenceShop()
    {
		KingDefenceShop.OpenKingDefenceShop ();
    }

    /// <summary>
    /// Slides the king panel by the offset over 0.3 s and turns the button by half of it (-180 then
    /// +180 degrees). The flag blocks clicks until MoveKingDefenceFinish, which the tween calls by
    /// name.
    /// </summary>
    private void MoveKingDefence()
    {
        if (!isMoveKingDefence)
            return;
        isMoveKingDefence = false;
        Vector3 posTarget = KingRefenceMoveObject.transform.localPosition;
        posTarget.x += kingDefencePosOffset;
        Vector3 rotation = KingRefenceButton.transform.localEulerAngles;
        rotation.z += kingDefencePosOffset / 2;
        KingRefenceButton.transform.localEulerAngles = rotation;

        TweenPosition iTP = TweenPosition.Begin(KingRefenceMoveObject, 0.3f, posTarget);
        iTP.eventReceiver = base.gameObject;
        iTP.callWhenFinished = "MoveKingDefenceFinish";
        kingDefencePosOffset = -kingDefencePosOffset;
    }

    private void MoveKingDefenceFinish()
    {
        isMoveKingDefence = true;
    }


	/// <summary>
	/// Requests the ranking for whichever of the five supported map kinds the player is on; the
	/// world boss reply reaches OnOpenWorldBossRank through ActivityData.OnWorldBossRank.
	/// </summary>
	public void OpenFightRank()
	{
        if (MiscDungeon.IsWorldBoss(World.currentMap.ID))
            MainPlayer.Instance.RequestWorldBossRankList();
        else if (MiscDungeon.IsWarlords(World.currentMap.ID))
            MainPlayer.Instance.RequestWarlordRank();
        else if (MiscDungeon.IsGroupTerritory(World.currentMap.ID))
            MainPlayer.Instance.RequestTerritotyRank();
        else if (MiscContestProxy.IsContestFirstDungeon(World.currentMap.ID))
            MainPlayer.Instance.RequestContestTryout();
        else if (MiscDungeon.IsCrossBattleMatch(World.currentMap.ID))
            MainPlayer.Instance.CrossBattleRankRequest();
        LOG.Trace("开始请求获取排行榜");

    }

    public void OnOpenWorldBossRank()
    {
        WorldBossRankListUI.OpenUI();
    }

    //世界boss界面
    public void setIsWorldBoss(bool ret)
    {
        WorldBossObject.gameObject.SetActive(ret);

        if (ret)
        {
            Vector3 worldBossHp = WorldBossHp.transform.localScale;
            worldBossHp.x = WorldBossLengh;
            WorldBossHp.transform.localScale = worldBossHp;
            RoleReference roleRef = Global.role_mgr.GetReference(Global.config.world_boss.RoleRefId[0]);
            if (roleRef != null)
            {
                WorldBossHead.spriteName =UIManager.GetUISprintname( roleRef.Icon);
            }

            OnWorldBossBlood(ActivityData.Instance.mWorldBossData); //重新設置BOSS血量
        }
    }

    //跳转离线竞技最后一张地图,离线竞技窗口
    public void setIsLastMapOfflineArena(bool ret)
    {
        if (!ret) return;
        if (NoviceGuideUI.IsDoNoviceGuideOrFuncOpen() || !GameManager.isInGame) return;  
        StartCoroutine(OpenOfflineArena());      
    }

    IEnumerator OpenOfflineArena()
    {
        yield return new WaitForSeconds(1.5f);
        OfflineArena.OnHandleOfflineArena();
    }

    /// <summary>
    /// Updates boss bar, HP numbers and score. Double math keeps large HP values precise: 3,000,000
    /// of 12,000,000 with width 1 gives 0.25. Negative values leave their fields untouched.
    /// </summary>
    public void OnWorldBossBlood(WorldBossData data)
    {
        if (WorldBossHp == null)
        {
            return;
        }
         Vector3 worldBossHp = WorldBossHp.transform.localScale;
         if (data.mWorldBossMaxHp > 0 && data.mWorldBossHp >= 0)
         {
             worldBossHp.x = (float)(WorldBossLengh * ((double)data.mWorldBossHp / (double)data.mWorldBossMaxHp));
             if (worldBossHp.x < 0.001)
             {
                 worldBossHp.x = 0.001f;
             }
             WorldBossHp.transform.localScale = worldBossHp;
         }
         if (WorldBossBloodNumLbl != null && data.mWorldBossHp >= 0)
         {
             WorldBossBloodNumLbl.text = data.mWorldBossHp + "/" + data.mWorldBossMaxHp;
         }
         if (WorldBossScoreLbl != null && data.mMyScore >= 0)
         {
             WorldBossScoreLbl.text = ErrorCodes.GetTextFormat(ErrorCodes.WORLD_BOSS_MY_SCORE_TEXT, data.mMyScore);
         }
    }

    /// <summary>
    /// Same slide as MoveKingDefence but for the world boss panel; it uses the same
    /// isMoveKingDefence flag and kingDefencePosOffset.
    /// </summary>
    private void MoveWorldBossObj()
    {
        if (!isMoveKingDefence)
            return;
        isMoveKingDefence = false;
        Vector3 posTarget = WorldBossMoveObject.transform.localPosition;
        posTarget.x += kingDefencePosOffset;
        Vector3 rotation = WorldBossButton.transform.localEulerAngles;
        rotation.z += kingDefencePosOffset / 2;
        WorldBossButton.transform.localEulerAngles = rotation;

        TweenPosition iTP = TweenPosition.Begin(WorldBossMoveObject, 0.3f, posTarget);
        iTP.eventReceiver = base.gameObject;
        iTP.callWhenFinished = "MoveWorldBossFinish";
        kingDefencePosOffset = -kingDefencePosOffset;
    }

    private void MoveWorldBossFinish()
    {
        isMoveKingDefence = true;
    }

    /// <summary>
    /// Shows warlords scores and remaining battle time. The camp prompt is shown once, because its
    /// flag is cleared right after.
    /// </summary>
    private void setIsWarlords(bool ret)
    {
        WarlordsObject.SetActive(ret);
        if (ret)
        {
            UpdateWarlordsInfo();
            LeftTimeLable.text = string.Empty;
            if (ActivityData.Instance.IsNeedPromptWarlordCamp)
            {
                GameMessgeUI.ShowPrompt(ErrorCodes.WARLORD_ENTER_DONGZHUO_PROMPT + ActivityData.Instance.WarlordCamp);
                ActivityData.Instance.IsNeedPromptWarlordCamp = false;
            }
            ActivityReference aref = Global.activity_mgr.GetReference((int)ActivityDefine.TYPE.BATTLE_FIELD_1);
            if (aref != null)
            {
                LeftTimeLable.text = GameTimer.GetTimeString(aref.TimeLeft);

            }
        }
    }

    /// <summary>
    /// TempCamp 0 puts the DongZhuo score on the own-side label and ZhuHou on the other; any other
    /// camp swaps them.
    /// </summary>
    public void UpdateWarlordsInfo()
    {
        if (MainPlayer.Instance.TempCamp == 0)
        {
            SelfScoreLable.text = ErrorCodes.GetText(ErrorCodes.WARLORD_DONGZHUO_SCORE) +ActivityData.Instance.ScroeOfDongZhuo.ToString();
            TargetScoreLable.text = ErrorCodes.GetText(ErrorCodes.WARLORD_ZHUHOU_SCORE) +ActivityData.Instance.ScoreOfZhuHou.ToString();  
        }
        else
        {
            SelfScoreLable.text = ErrorCodes.GetText(ErrorCodes.WARLORD_ZHUHOU_SCORE) +ActivityData.Instance.ScoreOfZhuHou.ToString() ;
            TargetScoreLable.text = ErrorCodes.GetText(ErrorCodes.WARLORD_DONGZHUO_SCORE) +ActivityData.Instance.ScroeOfDongZhuo.ToString() ;
        }
        MyScoreLable.text = ActivityData.Instance.ScoreOfMine.ToString();
    }

    /// <summary>
    /// Shows the combo count for 3 seconds; counts that MiscWarlords marks as notable also go to
    /// chat.
    /// </summary>
    public void OnWarlordComboCountChanged()
    {
        BeheadDispearTime = GameTimer.mtime + BeheadsDisplayTime;
        BeheadCountLabel.text = DamageInfo.getNumberString(MainPlayer.Instance.KillCombo, DamageInfo.NumberType.NumberType_Yellow);
        BeheadsPromptObject.SetActive(true);
        if (MiscWarlords.IsComboNeedPrompt(MainPlayer.Instance.KillCombo))
        {
            Chat.AddChatSystemMsg(string.Format(ErrorCodes.GetText(ErrorCodes.WARLORD_COMBO_PROMPT), MainPlayer.Instance.KillCombo));
        }
    }
    /// <summary>
    /// Per-frame warlords countdown; shows 00:00 once the activity closes.
    /// </summary>
    public void UpdateWarlords()
    {
        if (World.currentMap == null)
        {
            return;
        }

        if (!MiscDungeon.IsWarlords(World.currentMap.ID))
        {
            return;
        }
        ActivityReference remain = Global.activity_mgr.GetReference((int)ActivityDefine.TYPE.BATTLE_FIELD_1);
        if (remain != null)
        {
            if (remain.IsOpen)
            {
                LeftTimeLable.text = GameTimer.GetTimeString(remain.TimeLeft);
            }
            else
            {
                LeftTimeLable.text = "00:00";
            }
        }
    }
    private void MoveWarlords()
    {
        if (!isMoveWarlords)
            return;
        isMoveWarlords = false;
        Vector3 posTarget = WarlordsMoveObject.transform.localPosition;
        posTarget.x += WarlordPosOffset;
        Vector3 rotation = WarlordsButton.transform.localEulerAngles;
        rotation.z += WarlordPosOffset / 2;
        WarlordsButton.transform.localEulerAngles = rotation;

        TweenPosition iTP = TweenPosition.Begin(WarlordsMoveObject, 0.3f, posTarget);
        iTP.eventReceiver = base.gameObject;
        iTP.callWhenFinished = "MoveWarlordsFinish";
        WarlordPosOffset = -WarlordPosOffset;
    }

    private void MoveWarlordsFinish()
    {
        isMoveWarlords = true;
    }

    /// <summary>
    /// Rebuilds the map-dependent HUD after a map change. DungeonGoalObject is switched off first
    /// because setIsRidingAlone and SetIsContestFirst only ever switch it on. Each setIs call gets
    /// a map test, so panels for other map kinds are switched off.
    /// </summary>
    public void OnDetailUIAfterLoadLevel()
    {
        DungeonGoalObject.SetActive(false);
        MapName.text = World.currentMap.Name;
        setRadarInfo();

        setActiveByMapType();
        UpdateSkillCtrl();

        OnDetailTeamMemberInfo();
        setIsKingRefence(MiscDungeon.IsKingDefence(World.currentMap.ID));

        setIsRidingAlone(MiscDungeon.IsRidingDungeon(World.currentMap.ID));
        setIsWorldBoss(MiscDungeon.IsWorldBoss(World.currentMap.ID));
        setIsWarlords(MiscDungeon.IsWarlords(World.currentMap.ID));
        setIsGroupDungeon(MiscDungeon.IsGroupDungeon(World.currentMap.ID));
        SetIsGroupTerritory(MiscDungeon.IsGroupTerritory(World.currentMap.ID));
        // Uses the previous map, not the current one, to decide whether to reopen the offline
        // arena window.
        setIsLastMapOfflineArena(MiscDungeon.IsOfflineArena(World.lastMapRefid));

        // Any pending treasure shortcut is dropped on every map change.
        TreasureDisappear();
        taskcontrol.SetActive(!World.IsCountryMelee() && !World.IsCountryWar() && !MiscDungeon.IsDungeonHideTraskTrace(World.currentMap.ID));
        SetIsBattleFieldMatchMap(MiscOnlineArenaProxy.IsMatchMap(World.currentMap.ID));
        SetIsAresTower(MiscAresTowerProxy.IsAresTowerDungeon(World.currentMapRefid));
        SetIsPVPScene(World.currentMapRefid == 452);
        SetIsContestFirst(MiscContestProxy.IsContestFirstDungeon(World.currentMapRefid));

        OpenTaskTraceNotice(true);          //完成後再弹出提示框
        CheckNewSystem();

        SetServerAnnounced();

        setIsCrossBattleMath(MiscDungeon.IsCrossBattleMatch(World.currentMap.ID));
        SetIsRoomEscape(MiscDungeon.IsRoomEscape(World.currentMapRefid));
    }

    /// <summary>
    /// Shows the stored king login message once and clears it. The fireworks effect plays 2 s later
    /// only when flagged and the player's enter count for type 1 is at most 1.
    /// </summary>
    public void OnEventGameMessage()
    {
        if (!string.IsNullOrEmpty(EventSubMessageProcessor.KingLoginEventMessage))
        {
            GameMessgeUI.ShowSystemMsg(EventSubMessageProcessor.KingLoginEventMessage, string.Empty, 1);
            EventSubMessageProcessor.KingLoginEventMessage = string.Empty;
            if (EventSubMessageProcessor.IsPlayKingLandedEffect && MainPlayer.Instance.GetPlayerEnterCount(1) <= 1)
            {
                Invoke("PlayKingLandedEffect", 2f);
            }
        }
    }

    //刷新血条啥的
    public static void OnTeamMemberChanged()
    {
        if (instance_ != null)
        {
            instance_.OnDetailTeamMemberInfo();
        }
    }

    /// <summary>
    /// Hides team frames in cities or with no members; otherwise fills up to three frames with
    /// members other than the player. With four members including the player, three frames fill;
    /// extra members are not shown.
    /// </summary>
    public void OnDetailTeamMemberInfo()
    {
        TeamMemberView.SetActive(false);

        if (World.IsCity())
        {
            return;
        }

        int teamMemberCount = MainPlayer.Instance.GetMemberCount();
        if (teamMemberCount == 0)
        {
            TeamMemberView.SetActive(false);
            return;
        }

        TeamMemberView.SetActive(true);
        TeamMemberOne.gameObject.SetActive(false);
        TeamMemberTwo.gameObject.SetActive(false);
        TeamMemberThree.gameObject.SetActive(false);

        int index = 1;
        for (int i = 0; i < teamMemberCount; i++)
        {
            TeamMember TMem = MainPlayer.Instance.GetTeamMemberByIndex(i);

            // The player's own entry is skipped without using a frame.
            if (TMem.Sn == MainPlayer.Instance.Sn)
            {
                // pass myself
                continue;
            }

            TeamHeadUI TMHead;

            if (index == 1)
            {
                TMHead = TeamMemberOne;
            }
            else if (index == 2)
            {
                TMHead = TeamMemberTwo;
            }
            else if (index == 3)
            {
                TMHead = TeamMemberThree;
            }
            else
            {
                break;
            }
            index++;

            TMHead.gameObject.SetActive(true);

            TMHead.setDisplayInfo(TMem);
        }
    }

    /// <summary>
    /// Announces a new bag item as a banner and a chat line, then starts the matching guide. The
    /// banner is skipped while recharge or piggy bank windows are open. The chat line uses an item
    /// link when ChatMiddle returns one, else the colored name. Only the first matching guide
    /// branch runs.
    /// </summary>
    void OnNewItemToBag(ClientItem item, int addCount, int logtype)
    {
        ItemReference ir = Global.item_mgr.GetReference(item.refid);
        if (ir == null)
        {
            return;
        }

        // Task, shop and task penalty sources also play the get-item effect.
        DetailItemLog(logtype);

        // Let the banner show to tell the user new item added
        string strInfo = ItemReference.GetColorByQulity(ir.Quality, ir.Name) + MisTextColor.GREEN_START + "x" + addCount + MisTextColor.COLOR_END;
        if (!(WindowControl.CheckWindowShow((int)WindowControl.Win_ID.RechargeUI) || WindowControl.CheckWindowShow((int)WindowControl.Win_ID.PiggyBankUI)))
        {
            GameMessgeUI.ShowGamePromptInfo(strInfo, GameMessgeUI.EnumGamePromptType.EnumGamePromptType_Exp);
        }
        strInfo = ErrorCodes.GetText(ErrorCodes.ITEM_REWARED_ITEMS) + strInfo;

        // Add to chat
        string itemInChat = ChatMiddle.DisplayItemInChat(item.sn);

        //万一聊天没有返回这个itemSn的物品链接
        if (itemInChat != null)
        {
            strInfo = string.Format(ErrorCodes.GetText(ErrorCodes.ITEM_REWARED_ITEMS) + itemInChat + MisTextColor.GREEN_START + "x" + addCount + MisTextColor.COLOR_END);
        }

        Chat.AddChatSystemMsg(strInfo);

        //Guide
        if (ir.IK1 == (int)MainPlayerBagBase.IK1.IK1_EQUIPMENT)
        {
            NoviceGuideEquip();
        }
        else if (ir.IK3 == (int)MainPlayerBagBase.IK3.EQUIP_STRENGTH)
        {
            NoviceGuideEquipStrengthen();
        }
        else if (ir.IK3 == (int)MainPlayerBagBase.IK3.EQUIP_COMPOSE)
        {
            NoviceGuideEquipForge();
        }
        else if (ir.IK3 == (int)MainPlayerBagBase.IK3.EQUIP_COMM)
        {
            NoviceGuideEquipCombine();
        }
        else if (ir.ID == MiscGuidePorxy.NOVICE_GUIDE_SOUL_ITEM_REFID)
        {
            NoviceGuideSoul();
        }
        else if (ir.IK3 == (int)MainPlayerBagBase.IK3.SOUL_IK3)
        {
            NoviceGuideSoulUp();
        }
        else if (ir.IK3 == (int)MainPlayerBagBase.IK3.EQUIP_STAR)
        {
            NoviceGuideEquipStars();
        }
        else if (ir.ID == MiscTreasuryProxy.NOVICE_GUIDE_TREASURY_REFID)
        {
            NoviceGuideTreasury();
        }
    }

    void DetailItemLog(int type)
    {
        switch (type)
        {
            case MainPlayerBagBase.ADD_LOG_TYPE_TASK:
            case MainPlayerBagBase.ADD_LOG_TYPE_SHOP:
            case MainPlayerBagBase.ADD_LOG_TYPE_TASK_PENALTY:
                GameMessgeUI.ShowGetItemEffect();
                break;
        }
    }

    /// <summary>
    /// Prepares the shop window, then asks the player data for store contents.
    /// </summary>
    public static void ReqShopData()
    {
        ShopUI.Initialize();

        MainPlayer.Instance.GetStoreData();
    }

    /// <summary>
    /// Turns the goal panel on with the map's first completion condition; it never turns it off,
    /// which OnDetailUIAfterLoadLevel does beforehand.
    /// </summary>
    private void setIsRidingAlone(bool ret)
    {
        if (ret)
        {
            DungeonGoalObject.SetActive(ret);
            DungeonGoalLabel.text =  World.currentMap.CompleteCondition1;
        }
    }

    /// <summary>
    /// Same flip-offset slide as the king panel, with its own flag.
    /// </summary>
    private void MoveDungeonGoal()
    {
        if (!isMovedungeonGoal)
            return;
        isMovedungeonGoal = false;
        Vector3 posTarget = DungeonGoalMoveObject.transform.localPosition;
        posTarget.x += dungeonGoalPosOffset;
        Vector3 rotation = DungeonGoalButton.transform.localEulerAngles;
        rotation.z += dungeonGoalPosOffset / 2;
        DungeonGoalButton.transform.localEulerAngles = rotation;

        TweenPosition iTP = TweenPosition.Begin(DungeonGoalMoveObject, 0.3f, posTarget);
        iTP.eventReceiver = base.gameObject;
        iTP.callWhenFinished = "MoveDungeonGoalFinish";
        dungeonGoalPosOffset = -dungeonGoalPosOffset;
    }

    private void MoveDungeonGoalFinish()
    {
        isMovedungeonGoal = true;
    }

    /// <summary>
    /// Shows a timed, non-cross-server activity in a push widget. It reuses the widget already
    /// showing that activity, else the first idle one (id -1), else clones the template under the
    /// same parent and adds it to the pool. So a third concurrent activity with two busy widgets
    /// creates a third widget.
    /// </summary>
    private void PushActivityOpen(ActivityReference Ar, int cdRemain)
    {
        if (Ar == null) return;
        if (!Ar.HasTimeLimit || Ar.IsCross) return;

        PushActivityUI NullactivityPushUI = null;
        PushActivityUI fileterPushUI = null;
        for (int i = 0; i < PushActivitys.Count; i++)
        {
            if (PushActivitys[i].GetActivityID() == Ar.ID)
            {
                fileterPushUI = PushActivitys[i];
                break;
            }
            else if(PushActivitys[i].GetActivityID() == -1 && NullactivityPushUI == null)
            {
                NullactivityPushUI = PushActivitys[i];
            }
        }

        if(fileterPushUI == null)
        {
            fileterPushUI = NullactivityPushUI;
        }

        if (fileterPushUI == null)
        {
            GameObject PushActC = NGUITools.AddChild(PushActivity.transform.parent.gameObject, PushActivity.gameObject);
            fileterPushUI = PushActC.GetComponent<PushActivityUI>();
            PushActivitys.Add(fileterPushUI);
        }            

        fileterPushUI.SetPushActivity(Ar, cdRemain);
    }

    /// <summary>
    /// Static entry for other windows; ignored with no HUD.
    /// </summary>
    public static void SetPushShortCutActive_static(UIGridType type, bool active)
    {
        if (instance_)
        {
            instance_.SetPushShortCutActive(type, active);
        }
    }

    /// <summary>
    /// Flips one shortcut button only when its state differs, then always repositions the grid so
    /// the remaining buttons close ranks.
    /// </summary>
    private void SetPushShortCutActive(UIGridType type, bool active)
    {
        switch (type)
        {
            case UIGridType.ExitDungeon:
                if (ButtonExitDungeon.activeSelf != active)
                {
                    ButtonExitDungeon.SetActive(active);
                }
                break;
            case UIGridType.FightRecord:
                if (BtnRecord.activeSelf != active)
                {
                    BtnRecord.SetActive(active);
                }
                break;
            case UIGridType.MysteryShop:
                if (ButtonMysteryShop.activeSelf != active)
                {
                    ButtonMysteryShop.SetActive(active);
                }
                break;
            case UIGridType.ContestFixtures:
                if (ButtonContestFixtures.activeSelf != active)
                {
                    ButtonContestFixtures.SetActive(active);
                }
                break;
            case UIGridType.IbVipScale:
                if (ButtonVipIbScale.activeSelf != active)
                {
                    ButtonVipIbScale.SetActive(active);
                }
                break;
            case UIGridType.HeavenlyLuck:
                if (ButtonHeavenlyLuck.activeSelf != active)
                {
                    ButtonHeavenlyLuck.SetActive(active);
                }
                break;
            case UIGridType.ResistEnemy:
                if (ButtonResistEnemy.activeSelf != active)
                {
                    ButtonResistEnemy.SetActive(active);
                }
                break;
            case UIGridType.ResistEnemyFestival:
                if (ButtonResistEnemyFestival.activeSelf != active)
                {
                    ButtonResistEnemyFestival.SetActive(active);
                }
                break;
            case UIGridType.HolidayActivity:
                if (ButtonHolidayActivity.activeSelf != active)
                {
                    ButtonHolidayActivity.SetActive(active);
                }
                break;
            case UIGridType.CrossServerActivity:
                if (ButtonCrossServer.activeSelf != active)
                {
                    ButtonCrossServer.SetActive(active);
                }
                break;
        }

        shortcutGrid.repositionNow = true;
        shortcutGrid.Reposition();
    }

    /// <summary>
    /// Badge shows the unread count; its parent is hidden at 0.
    /// </summary>
    void OnHaveUnReadMail(int count)
    {
        mailLabel_.text = count.ToString();

        if (mailLabel_.transform.parent)
            mailLabel_.transform.parent.gameObject.SetActive(count > 0);
    }

    void OnOpenMail()
    {
        InterActive.OpenMailTab();
    }
    public static void OpenAssistant()
    {
        LittleAssistantUI.OpenUI();
    }

    /// <summary>
    /// Formats the remaining VIP time and offers a renew button that opens the VIP window.
    /// </summary>
    void OnVipSurplusTime()
    {
        string remainTime = GlobalFun.formatTime1((int)MainPlayer.Instance.vipAboutToExpired, 0);
        string title = ErrorCodes.GetText(ErrorCodes.VIP_VERGE_TIME_TITLE);
        string msg = string.Format(ErrorCodes.GetText(ErrorCodes.VIP_VERGE_TIME_PROMPT), remainTime);
        CommonMsgBoxUI.CreateCommonMsgBox(OnVipExpireOKHandler, title, msg, ErrorCodes.GetText(ErrorCodes.VIP_IMMEDIATELY_PAY_MONEY), ErrorCodes.GetText(ErrorCodes.VIP_CLOSE), 0, UIWidget.Pivot.Center);
    }

    void OnVipExpireOKHandler(CommonMsgBoxUI.CommonMsg om)
    {
        if (om.ct_ == CommonMsgBoxUI.ClickType.First)
        {
            VipUI.ShowUI();
        }
    }

    /// <summary>
    /// Confirms VIP card use, unless the VIP rights window is already open.
    /// </summary>
    void OnVipCardUse(string name)
    {
        if (!WindowControl.CheckWindowShow((int)WindowControl.Win_ID.VipRightUI))
        {
            string title = ErrorCodes.GetText(ErrorCodes.VIP_ITEM_USE_SUCC_TITLE);
            string content = string.Format(ErrorCodes.GetText(ErrorCodes.VIP_ITEM_USE_SUCC), name);
            CommonMsgBoxUI.CreateCommonMsgBox(OnVipSpecialHandler, title, content,
                ErrorCodes.GetText(ErrorCodes.VIP_LOOK_SPECIAL),
                ErrorCodes.GetText(ErrorCodes.VIP_CLOSE), 0, UIWidget.Pivot.Left);
        }
    }

    void OnVipSpecialHandler(CommonMsgBoxUI.CommonMsg om)
    {
        if (om.ct_ == CommonMsgBoxUI.ClickType.First)
        {
            WindowControl.ShowWindowWithCheckCoExist((int)WindowControl.Win_ID.VipRightUI);
        }
    }

    public void OnOpenIbVipScale()
    {
        VipIbSacle.ShowUI();
    }

    /// <summary>
    /// Walks to the heavenly luck spot. Stored map ids 2, 3 and 4 are replaced by the map for the
    /// player's camp: camps 0, 1 and 2 each have one, other camps use the camp-0 map. Nothing
    /// happens if the map has no reference.
    /// </summary>
    public void OnOpenHeavenlyLuck()
    {
        int mapid = MainPlayer.Instance.heavenly_luck_map_id;
        if ( mapid > 1 && mapid < 5 )
        {
            switch (MainPlayer.Instance.Camp)
            {
                case 0 : mapid = MiscCountryProxy.CountryChangeAan.WeiMapId ; break;
                case 1 : mapid = MiscCountryProxy.CountryChangeAan.ShuMapId ; break;
                case 2 : mapid = MiscCountryProxy.CountryChangeAan.WuMapId ; break;
                default: mapid = MiscCountryProxy.CountryChangeAan.WeiMapId ; break;
            }
        }
        MapReference mp = Global.mapr_mgr.GetReference(mapid);
        if (mp != null)
        {
            AutoMove.Goto(MainPlayer.Instance.heavenly_luck_pos_x, MainPlayer.Instance.heavenly_luck_pos_y, mapid, false);
        }
    }

    /// <summary>
    /// Walks to the stored spot only when its map id resolves to a map reference.
    /// </summary>
    public void OnOpenResistEnemy()
    {
        int mapid = MainPlayer.Instance.resist_enemy_map_id;
        MapReference mp = Global.mapr_mgr.GetReference(mapid);
        if (mp != null)
        {
            AutoMove.Goto(MainPlayer.Instance.resist_enemy_pos_x, MainPlayer.Instance.resist_enemy_pos_y, mapid, false);
        }
    }

    public void OnOpenResistEnemyFestival()
    {
        int mapid = MainPlayer.Instance.resist_enemy_festival_map_id;
        MapReference mp = Global.mapr_mgr.GetReference(mapid);
        if (mp != null)
        {
            AutoMove.Goto(MainPlayer.Instance.resist_enemy_festival_pos_x, MainPlayer.Instance.resist_enemy_festival_pos_y, mapid, false);
        }
    }

    /// <summary>
    /// Shows the treasure shortcut for refid and restarts its 300 second timer; -1 is ignored.
    /// </summary>
    public void OnEventUseTreasury(int refid)
    {
        if (refid != -1)
        {
            treasure_obj_.RefId = treasure_refid = refid;
            if (!treasure_obj_.gameObject.activeInHierarchy)
                treasure_obj_.gameObject.SetActive(true);
            bottomOperateGrid.Reposition();

            treasure_start_time_ = Time.time;
        }
    }

    /// <summary>
    /// Uses the remembered treasure item from the bag and shows the result text.
    /// </summary>
    public void OnUseTreasureItem()
    {
        if (treasure_refid != -1)
        {
            GameMessgeUI.ShowPrompt(MainPlayer.Instance.BagUseItemByRefid(treasure_refid));
        }
    }

    void TreasureDisappear()
    {
        if (treasure_obj_.gameObject.activeInHierarchy)
        {
            treasure_obj_.gameObject.SetActive(false);
        }
        bottomOperateGrid.Reposition();
    }

    public static void TreasureShortKeyEnd()
    {
        if (instance_)
        {
            instance_.TreasureDisappear();
        }
    }

    /// <summary>
    /// Example: shown at Time.time 100, hidden on the first frame after 400.
    /// </summary>
    void TreasureUpdate()
    {
        if (treasure_obj_.gameObject.activeInHierarchy)
        {
            if (Time.time - treasure_start_time_ > TREASURE_DELAY_TIME)
            {
                TreasureShortKeyEnd();
            }
        }
    }

    /// <summary>
    /// Coroutines cannot start on an inactive object, so measuring is skipped while the HUD is
    /// hidden; UpdateJoyStick calls this again when the joystick comes back.
    /// </summary>
    public void SetJoyBoxCollider()
    {
        if (gameObject.activeInHierarchy)
        {
            StartCoroutine(SetJoy());
        }
    }

    /// <summary>
    /// Fits the sphere collider to the joystick. After one frame it polls GetRealRect until the
    /// rect has size, waiting 0.3 s between tries, at most 29 waits (about 8.7 s) before giving up.
    /// The rect centre is flipped to bottom-origin Y and scaled from pixels to UI units.
    /// </summary>
    public IEnumerator SetJoy()
    {
        yield return null;
        if (joySC && joyCtrl2)
        {

            int setCount = 0;
            //::是读取不到缓存数据才是矩阵的，否则还是一个点啊。
            Rect rect = joyCtrl2.GetRealRect();
            //UI 只有缩放会变化，位置不会变，导致第一次为0，0 第二次才有值..
			while (rect.width < 0.01 || rect.height < 0.01)
            {
                if(++setCount >= 30) break; //if,有问题会锁死.... 初始和处理过的问题整合到一起...
                rect = joyCtrl2.GetRealRect();
                yield return new WaitForSeconds(0.3f);
            }

            if(setCount >= 30)
            {
                yield break;        //can not get the real rect data,so exit the function
            }

            Vector3 point = new Vector3(rect.x + rect.width / 2, rect.y + rect.height / 2, 0);
            point.y = Screen.height - point.y;
            //转换坐标到 SphreCollider
            //SphreCollider Setup
            //the right up of the joy stick is(5.945313,14.23438) and left down is (-1.5,11.5)
            //so you can calclute the size of the vitual camera through the below formula
            //(5.945313-(-1.5))=7.445313           diff of the x axis
            //(14.23438-(11.5))=2.73438            diff of the y axis
            float virtualCameraWidth = anchorTopRight.transform.localPosition.x - anchorBottomLeft.transform.localPosition.x;

            // Example: anchors 10 units apart on a 1280 px screen give 0.0078125; a rect with x
            // 100 and width 200 gives centre x 1.5625 and radius 0.78125.
            float radioX = virtualCameraWidth / Screen.width;
            joySC.center = point * radioX;
            joySC.radius = ((rect.x + rect.width) * radioX - rect.x * radioX) / 2;
            if (guidTransform)
            {
                guidTransform.localPosition = joySC.center;
            }
        }
    }

    /// <summary>
    /// The joystick is visible only while the HUD camera is on and no fullscreen overlay is up; it
    /// is re-measured each time it becomes visible.
    /// </summary>
    public void UpdateJoyStick()
    {
        bool enabled = camera_.enabled && !fullscreenUI.activeSelf;
        if (joyStick2 && joyStick2.activeSelf != enabled)
        {
            if (enabled)
            {
                SetJoyBoxCollider();
            }
            joyStick2.SetActive(enabled);
        }
    }

    /// <summary>
    /// The result flag is not read; the slide bottle window opens 1.5 s later either way.
    /// </summary>
    public void OnSlideBottleEvent(bool ok)
    {
        StartCoroutine(StartGame());
    }

    IEnumerator StartGame()
    {
        yield return new WaitForSeconds(1.5f);
        SlideBottleUI.OpenSlideBottleUI();
    }

    public void OpenMysteryShop()
    {
        MysteryShopUI.Initialize();
        MainPlayer.Instance.GetMysteryShopData();
    }

    void OnOpenHolidayPanel()
    {
        HolidayActivityPanelUI.OpenHolidayActivityPanelUI();
    }

    #region	FightRecord

    /// <summary>
    /// Hides every goal row before SetGroupGungeonGoal fills the ones that exist, so rows from a
    /// previous visit never linger.
    /// </summary>
    public void setIsGroupDungeon(bool ret)
    {
        GroupDungeonObject.SetActive(ret);
        if (ret)
        {
            for (int i = 0; i < GROUPDUNGEON_MAX_GOAL_COUNT; i++)
            {
                GroupDugeonGoalLabel[i].gameObject.SetActive(false);
            }
            SetGroupGungeonGoal();
        }
    }

    /// <summary>
    /// Draws each gather goal as current over target and the kill goal the same way, with unmet
    /// targets in red. Example: 3 of 5 shows a red 5 and keeps the panel. Once every gather and
    /// kill target is met the panel hides. Gather items with no map object reference get no row.
    /// </summary>
    public void SetGroupGungeonGoal()
    {
        bool isFinish = true;
        if (MiscGroupDungeonPorxy.config == null || MiscGroupDungeonPorxy.config.GatItems == null)
        {
            return;
        }

        GatherConfig gcConfig = null;

        for (int i = 0; i < MiscGroupDungeonPorxy.GetGatherItemCount() && i < GROUPDUNGEON_MAX_GOAL_COUNT; i++)
        {
            gcConfig = MiscGroupDungeonPorxy.config.GatItems[i];

            MapObjectReference mapOref = Global.mapobj_r_mgr.GetReference(gcConfig.id);

            if (mapOref == null)
            {
                continue;
            }

            string currentNumber = MisTextColor.GREED + ActivityData.Instance.mGroupDungeonData[i].ToString()+ MisTextColor.COLOR_END;
            string goalNumber = MisTextColor.GREED + gcConfig.count + MisTextColor.COLOR_END;
            if ((ActivityData.Instance.mGroupDungeonData[i] < gcConfig.count))
            {
                goalNumber = MisTextColor.RED +gcConfig.count + MisTextColor.COLOR_END;
                isFinish = false;
                   

            }

            GroupDugeonGoalLabel[i].text = string.Format(ErrorCodes.GetText(ErrorCodes.GROUP_DUNGEON_GOAL_PROMPT), mapOref.Name,
                currentNumber, goalNumber);
            GroupDugeonGoalLabel[i].gameObject.SetActive(true);

        }

        string currentmonstercount = MisTextColor.GREED + ActivityData.Instance.mGroupDungeonMonsterCount.ToString() + MisTextColor.COLOR_END;
        string goalmonstercount = MisTextColor.GREED + MiscGroupDungeonPorxy.config.killcount + MisTextColor.COLOR_END;

        if ((ActivityData.Instance.mGroupDungeonMonsterCount < MiscGroupDungeonPorxy.config.killcount))
        {
            goalmonstercount = MisTextColor.RED + MiscGroupDungeonPorxy.config.killcount + MisTextColor.COLOR_END;
            isFinish = false;
        }
        GroupDungeonMonsterGoal.text = string.Format(ErrorCodes.GetText(ErrorCodes.GROUP_DUNGEON_MONSTER_GOAL_PROMPT),
            currentmonstercount, goalmonstercount);
        if (isFinish)
        {
           GroupDungeonObject.SetActive(false);
        }
    }
    #endregion
    #region TerritoryObject
    /// <summary>
    /// Switches all territory widgets together and repositions the grid they share; on entry the
    /// flag, occupant and ranking are filled at once.
    /// </summary>
    public void SetIsGroupTerritory(bool ret)
    {
        TerritoryObject.SetActive(ret);
        TerritoryLeftInfo.SetActive(ret);
        TerritoryButton.SetActive(ret);
        TerritoryRankInfo.SetActive(ret);
        UIGridSecond.Reposition();

        if (ret)
        {
            SetGroupTerritoryFlagInfo();
            SetGroupTerritoryOccInfo();
            SetGroupTerritoryRankInfo();
        }
    }

    /// <summary>
    /// Flag HP as current over max, filled into a localized template.
    /// </summary>
    public void SetGroupTerritoryFlagInfo()
    {
        TerritoryFlagHp.text = string.Format(ErrorCodes.GetText(ErrorCodes.GROUP_TERRITORY_FLAG_HP), ActivityData.Instance.TerritoryFlagHp,
           ActivityData.Instance.TerritoryFlagMaxHp);
    }

    /// <summary>
    /// Shows the occupying group ("---" for none) and time to the next scoring tick. Server seconds
    /// are client UTC plus the stored offset: interval 300 at server second 1000 gives 1000 % 300 =
    /// 100, so 200 seconds.
    /// </summary>
    public void SetGroupTerritoryOccInfo()
    {
        if (!MiscDungeon.IsGroupTerritory(World.currentMap.ID)) return;
        string tempstring = ActivityData.Instance.CurrentTerritoryOccupyName;
        if (string.IsNullOrEmpty(ActivityData.Instance.CurrentTerritoryOccupyName))
        {
            tempstring = "---";
        }
        TerritoryOccLabel.text = ErrorCodes.GetText(ErrorCodes.GROUP_TERRITORY_OCCUPANT) + tempstring;
        ActivityReference remain = Global.activity_mgr.GetReference((int)ActivityDefine.TYPE.GROUP_TERRITORY);
        if (remain == null)
        {
            return;
        }
        TerritoryScoreInteval = MiscGroupTerritoryPorxy.GetScoreTimeByID(World.currentMapRefid);
        if (TerritoryScoreInteval != 0)
        {
            long tttimeleft = TerritoryScoreInteval - (XYTime.ClientUtcSeconds + XYTime.DeltaOfServerAndClient) % TerritoryScoreInteval;
            TerritoryTimeLeft.text = string.Format(ErrorCodes.GetText(ErrorCodes.GROUP_TERRITORY_TIMELEFT), GameTimer.GetTimeString((int)tttimeleft));
        }
    }

    /// <summary>
    /// Per-frame refresh of the scoring countdown using the interval stored by
    /// SetGroupTerritoryOccInfo.
    /// </summary>
    void UpdateTerritory()
    {
        if (MiscDungeon.IsGroupTerritory(World.currentMap.ID))
        {
            ActivityReference remain = Global.activity_mgr.GetReference((int)ActivityDefine.TYPE.GROUP_TERRITORY);
            if (remain == null)
            {
                return;
            }
            if (TerritoryScoreInteval != 0)
            {
                long tttimeleft = TerritoryScoreInteval - (XYTime.ClientUtcSeconds + XYTime.DeltaOfServerAndClient) % TerritoryScoreInteval;
                TerritoryTimeLeft.text = string.Format(ErrorCodes.GetText(ErrorCodes.GROUP_TERRITORY_TIMELEFT), GameTimer.GetTimeString((int)tttimeleft));
            }
        }
    }
    /// <summary>
    /// Fills one row per ranking entry, with "---" for empty entries; the label arrays hold four
    /// rows.
    /// </summary>
    public void SetGroupTerritoryRankInfo()
    {
        for (int i = 0; i < ActivityData.Instance.TerritoryTopThree.Length; i++)
        {
            TerritoryGroupRanInfo rankInfo = ActivityData.Instance.TerritoryTopThree[i];
            if (rankInfo == null)
            {
                TerritoryNameLabel[i].text = "---";
                TerritoryScoreLabel[i].text = "---";
                TerritoryRankLabel[i].text = "---";
            }
            else
            {
                TerritoryNameLabel[i].text = ActivityData.Instance.TerritoryTopThree[i].GroupName;
                TerritoryScoreLabel[i].text = ActivityData.Instance.TerritoryTopThree[i].Score.ToString();
                TerritoryRankLabel[i].text = ActivityData.Instance.TerritoryTopThree[i].Rank.ToString();
            }
        }
    }
    public void OnHandleQuickOpenTerritory()
    {
        MainPlayer.Instance.RequestGroupTerritoryInfo();
    }

    #endregion

    void OnHanleReharge()
    {
        RechargeView.OpenRechargeView();
    }

    #region TopLeft
    /// <summary>
    /// Toggles the top-left panel and switches its button between two sprites.
    /// </summary>
    void HideObjClick()
    {
        TopLeftParent_.SetActive(!TopLeftParent_.activeSelf);
        Icon_.spriteName = (TopLeftParent_.activeSelf ) ? "icon_ying" : "icon_zhan";
    }

    public void ShowTopRight()
    {
        if (!TopLeftParent_.activeSelf)
        {
            TopLeftParent_.SetActive(true);
        }
    }

    /// <summary>
    /// Hides the ride notice, throttles repeated clicks through OperateCD, and refuses when riding
    /// is not open; otherwise it toggles between dismounting and mounting.
    /// </summary>
    void Onhorse()
    {
        if (Horsenotice.activeInHierarchy)
        {
            Horsenotice.SetActive(false);
        }

        if (!OperateCD.IsOperate("MainFaceOnhorse", 1000))
        {
            return;
        }

        if (!FuncOpenDefine.IsOpen((int)FuncOpenDefine.FuncDefine.RIDE))
        {
			GameMessgeUI.ShowPrompt(String.Format(ErrorCodes.GetText (ErrorCodes.PET_NO_OPEN),30 )  );
            return;
        }

        if (MainPlayer.Instance.IsHorseRiding())
        {
            MainPlayer.Instance.DismountHorseRequest();
        }
        else
        {
            MainPlayer.Instance.LaunchHorse();
        }
    }

    /// <summary>
    /// The argument is not read; the label always follows the player's current riding state.
    /// </summary>
    void ChangeHorse(bool onhorse = false)
    {
        OnhorseLabel.text = (MainPlayer.Instance.IsHorseRiding()) ? ErrorCodes.GetText(ErrorCodes.DOWN_HORSE) : ErrorCodes.GetText(ErrorCodes.ON_HORSE);

    }

    /// <summary>
    /// Static function-open hook from Initialize; the id is not read. With the HUD shown and riding
    /// open it shows the ride notice.
    /// </summary>
    static void FuncOpen(int id)
    {
        if (!IsShow())
        {
            return;
        }

        if (FuncOpenDefine.IsOpen((int)FuncOpenDefine.FuncDefine.RIDE))
        {
            instance_.Horsenotice.SetActive(true);
        }
    }
    #endregion

    /// <summary>
    /// Ares tower maps refresh their level label when slot 2 changes. Room escape maps restart the
    /// countdown for the new level and show level as state plus one.
    /// </summary>
    void OnMapStateChanged(int index, int state)
    {
        if (MiscAresTowerProxy.IsAresTowerDungeon(World.currentMapRefid) && index == ARES_TOWER_LEVEL_MAPFLAG_INDEX)
        {
            AresLevelLabel.text = string.Format(ErrorCodes.GetText(ErrorCodes.ARES_TOWER_LEVEL_INFO), World.GetMapState(ARES_TOWER_LEVEL_MAPFLAG_INDEX) + 1);
        }
        if (MiscRoomEscapeProxy.IsRoomEscapeDungeon(World.currentMapRefid) && index == ROOM_ESCAPE_LEVEL_MAPFLAG_INDEX)
        {
            roomEscapeCountDown = new CDObject(MiscRoomEscapeProxy.GetCountDownSec(World.GetMapState(ROOM_ESCAPE_LEVEL_MAPFLAG_INDEX)));
            lblRoomEscapeLevel.text = ErrorCodes.GetTextFormat(ErrorCodes.ROOM_ESCAPSE_CUR_LEVEL, World.GetMapState(ROOM_ESCAPE_LEVEL_MAPFLAG_INDEX) + 1);
        }
    }

    /// <summary>
    /// Shows the tower level label only on Ares tower maps.
    /// </summary>
    public void SetIsAresTower(bool ret)
    {
        AresLevelLabel.gameObject.SetActive(ret);
        if (ret)
        {
            AresLevelLabel.text = string.Format(ErrorCodes.GetText(ErrorCodes.ARES_TOWER_LEVEL_INFO), World.GetMapState(ARES_TOWER_LEVEL_MAPFLAG_INDEX) + 1);
        }
    }

    /// <summary>
    /// A positive count shows the PVP icon, restarts its color tween and sets a deadline 180 ticks
    /// ahead; zero or less hides it.
    /// </summary>
    void OnPVPDataChg(int infos)
    {
        if (infos > 0)  //打开
        {
            btnPVPIcon.SetActive(true);
            btnPVPTeenColor.Reset();
            btnPVPTeenColor.Play(true);
            pvpTimeOut = XYTime.ServerTick + 3 * 60; //3分钟超时              
        }
        else
        {
            btnPVPIcon.SetActive(false); //关闭           
        }

        bottomOperateGrid.Reposition();
    }

    /// <summary>
    /// After the deadline the pending PVP data is cleared.
    /// </summary>
    void UpdatePVPIcon()
    {
        if (btnPVPIcon.activeInHierarchy)
        {
            if (XYTime.ServerTick > pvpTimeOut)//超时           
            {
                MainPlayer.PVPDataClear();
            }
        }
    }

    /// <summary>
    /// PVP requests are refused on cross-server and allowed only on city or arena maps against a
    /// selected player.
    /// </summary>
    void OnPVPRequest()
    {
		if(Global.InCrossServer){
			GameMessgeUI.ShowPrompt(ErrorCodes.COMMON_CROSS_OPERATE_DENY,false,0,40,1.5f);
			return ;
		}
        if (World.currentMap.Type == (int)MapBaseConfig.Map_Type.MAP_CITY || World.currentMap.Type == (int)MapBaseConfig.Map_Type.MAP_ARENA)
        {
            if (selectcr_ != null && selectcr_.IsPlayer)
            {
                MainPlayer.Instance.PVPRequest(selectcr_.Sn);
                GameMessgeUI.ShowPrompt(ErrorCodes.PVP_REQUEST_SENDING);
            }
        }
        else
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.PVP_RULE);
        }
    }

    void OnPVPUI()
    {
        WindowControl.ShowWindowWithCheckCoExist((int)WindowControl.Win_ID.PVPUI);
    }

    /// <summary>
    /// Only hides the auto-fight sprite; a false argument changes nothing.
    /// </summary>
    void SetIsPVPScene(bool ret)
    {
        if (ret)
        {
            StartAut0Fight.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// The escort button shows while any intercept messages are pending.
    /// </summary>
    void OnEventInterceptMsg()
    {
        EscortBtn.SetActive(ActivityData.Instance.InterceptMsgCount>0);
        bottomOperateGrid.Reposition();
    }

    /// <summary>
    /// On cross-server the invite list is emptied and the button left as it is; elsewhere the
    /// button shows when invites exist.
    /// </summary>
    void OnInviteListChanged()
    {
		if (Global.InCrossServer)
		{
			MainPlayer.Instance.GroupInviteInfo.Clear ();
			return;
		}
		GroupInviteListButton.SetActive(MainPlayer.Instance.GroupInviteInfo.Count > 0 && !Global.InCrossServer);
        bottomOperateGrid.Reposition();
    }
    
    void OnGroupInviteUI()
    {
       GroupInviteView.OpenGroupInviteUI();
    }

    //NCAW
    public void UpdateGroupInfo()
    {
        if (MainPlayer.Instance.IsInGroup())
        {
            MainPlayer.Instance.ClearGroupInviteInfo();
        }
    }
    #region  Contest
    /// <summary>
    /// Uses the dungeon goal panel to show the contest score; it only switches it on.
    /// </summary>
    void SetIsContestFirst(bool ret)
    {
        if (ret)
        {
            DungeonGoalObject.SetActive(ret);
			DungeonGoalLabel.text = ErrorCodes.GetText (ErrorCodes.CONTEST_SCORE) + ActivityData.Instance.mContestScore.ToString();
        }
    }

    public void UpdateContestFirstInfo()
    {
		DungeonGoalLabel.text = ErrorCodes.GetText(ErrorCodes.CONTEST_SCORE) + ActivityData.Instance.mContestScore.ToString();
    }

    //promptid 对应一个languagedefine的ｓｔｒ　ｉｄ　
    void ContestStartCount(int secs,int promptid)
    {
        ContestTimeCode = promptid;
        ContestSecondStartTime = GameTimer.mtime;
        ContestSecondCount = secs;
        MatchTimeLabel.text = ErrorCodes.GetText(promptid) + GameTimer.GetTimeString(secs);
        MatchTimeLabel.gameObject.SetActive(true);
    }

    /// <summary>
    /// Per-frame contest countdown: 60 s started at mtime 10000 shows 45 at mtime 25500. The label
    /// hides once it reaches 0.
    /// </summary>
    void UpdateContestSecond()
    {
        if (!MiscContestProxy.IsContestDungeon(World.currentMapRefid))
        {
            return;
        }
        if (!MatchTimeLabel.gameObject.activeInHierarchy)
        {
            return;
        }
        int coutmtime = ContestSecondCount - (GameTimer.mtime - ContestSecondStartTime) / 1000;
        MatchTimeLabel.text = ErrorCodes.GetText(ContestTimeCode) + GameTimer.GetTimeString(coutmtime);

        MatchTimeLabel.gameObject.SetActive( coutmtime > 0);
    }

    /// <summary>
    /// The same fixtures button opens the occupy window on country melee maps and requests the
    /// knockout table elsewhere.
    /// </summary>
    public void OnHandleContestFixtures()
    {
       
        if (World.IsCountryMelee())
        {
            CountryMeleeOccupyUI.OpenUI();
        }
        else
        {
            MainPlayer.Instance.RequestContestKnockout();
        }
    }

    public void OnContestTryoutTime(int time)
    {
        ContestStartCount(time,ErrorCodes.CONTEST_TIME_LEFT_PROMPT);
    }

    public void OnContestReadyTime(int time)
    {
        ContestStartCount(time, ErrorCodes.CONTEST_TIME_PROMPT);
    }

    public void OnContestFightTime(int time)
    {
        ContestStartCount(time, ErrorCodes.CONTEST_TIME_LEFT_PROMPT);
    }

    public void ShowContestKemoIcon()
    {
        if (MiscContestProxy.IsContestDungeon(World.currentMapRefid))
        {
            ContestKempObject.SetActive(true);
        }
    }
    #endregion

    #region 勇闯王城　Play Effect and so on

    /// <summary>
    /// Destroys any previous crown effect and loads a new one; context 1 tells OnEffectLoad which
    /// field and scale to use.
    /// </summary>
    public void PlayBecomeKingEffect()
    {
        if (BecomeKingEffect)
        {
            Destroy(BecomeKingEffect);
            BecomeKingEffect = null;
        }
		XYSingleAssetLoader.AsyncLoad("res/effect/go_ui_eff_yuxi.go", OnEffectLoad, 1);
    }

    /// <summary>
    /// Context 2 selects the fireworks field and its mirrored scale.
    /// </summary>
    public void PlayKingLandedEffect()
    {
        if (KingLandedEffect)
        {
            Destroy(KingLandedEffect);
            KingLandedEffect = null;
        }
		XYSingleAssetLoader.AsyncLoad("res/effect/go_ui_eff_yanhua.go", OnEffectLoad, 2);
    }

    /// <summary>
    /// Plays only for the NCAW and TPNCAW edition types; context 3 keeps the default scale.
    /// </summary>
    public void PlayKingSpecialEffect()
    {
        if (Global.edition_type == (int)Global.Type.NCAW || Global.edition_type == (int)Global.Type.TPNCAW)
        {
            if (KingSpecialEffect)
            {
                Destroy(KingSpecialEffect);
                KingSpecialEffect = null;
            }
			XYSingleAssetLoader.AsyncLoad("res/effect/go_ui_eff_038.go", OnEffectLoad, 3);
        }
    }

    /// <summary>
    /// The rank-change sprite shows for 3 seconds.
    /// </summary>
    public void PlayOfficialChangeEffect()
    {
        effect_binfu.gameObject.SetActive(true);
        Invoke("HideEffectBinFu", 3.0f);
    }

    void HideEffectBinFu()
    {
        effect_binfu.gameObject.SetActive(false);
    }

    /// <summary>
    /// Stores the loaded effect in the field for its context key and places it under EffectParent
    /// on the dialogue layer. Key 1 scales by 200 on every axis, key 2 by (-900, 900, 1), and keys
    /// 3 and 4 keep (-3000, 3000, 1); a negative x mirrors the effect.
    /// </summary>
    void OnEffectLoad(object context, UnityEngine.Object res)
    {
        kingSpecialEffectScale = new Vector3(-3000f, 3000f, 1.0f);
		int key = (int)context;
        GameObject effect = null;
        switch (key)
        {
            case 1:
                BecomeKingEffect = res as GameObject;
                effect = BecomeKingEffect;
                kingSpecialEffectScale.x = 200f;
                kingSpecialEffectScale.y = 200f;
                kingSpecialEffectScale.z = 200f;
                break;
            case 2:
                KingLandedEffect = res as GameObject;
                effect = KingLandedEffect;
                kingSpecialEffectScale.x = -900f;
                kingSpecialEffectScale.y = 900f;
                kingSpecialEffectScale.z = 1f;
                break;
            case 3:
                KingSpecialEffect = res as GameObject;
                effect = KingSpecialEffect;
                break;
            case 4:
                OfficialChangedEffect = res as GameObject;
                effect = OfficialChangedEffect;
                break;
        }
        LOG.Trace("Play Effect: index={0}, effect={1}", key, effect);
        XYClientCommon.ChangeLayer(effect, (int)ConfigDefineLayer.LAYER_DIALOGUE, true);
        effect.transform.parent = EffectParent;
        effect.transform.localEulerAngles = Vector3.zero;
        effect.transform.localPosition = Vector3.zero;
        effect.transform.localScale = kingSpecialEffectScale;
    }

    /// <summary>
    /// Shows the next system to unlock in cities only, hiding the tile elsewhere or when no config
    /// exists. The highlight effect is loaded once.
    /// </summary>
    void CheckNewSystem()
    {
        if (!World.IsCity())
        {
            NewSysTemParent_.SetActive(false);
            return;
        }

        SingleOpenViewConfig view = NewSysTemUI.GetViewConfig();
        if (view != null)
        {
            NewSysTemParent_.SetActive(true);
            Systemname_.text = view.title;
            Systemdesc.text = view.condition;
            SysteIcon_.spriteName = view.icon;
        }
        else
        {
            NewSysTemParent_.SetActive(false);
        }

        if (NewSystemEffect == null)
        {
			XYSingleAssetLoader.AsyncLoad("res/effect/go_ui_eff_103tuisong.go", LoadNewSystemEffect, null);
        }
    }

    /// <summary>
    /// Parents the highlight to the new-system tile at a small fixed offset.
    /// </summary>
    void LoadNewSystemEffect(object context, UnityEngine.Object res)
    {
        NewSystemEffect = res as GameObject;
        XYClientCommon.ChangeLayer(NewSystemEffect, (int)ConfigDefineLayer.LAYER_DIALOGUE, true);
        NewSystemEffect.transform.parent = NewSysTemParent_.transform;
        NewSystemEffect.transform.localEulerAngles = Vector3.zero;
        NewSystemEffect.transform.localPosition = new Vector3(-3f, 12f, 0f);
        NewSystemEffect.transform.localScale = Vector3.one;
    }

    void NewSystemClick()
    {
        NewSysTemUI.ShowNewSysTemUI();
    }
    #endregion

    /// <summary>
    /// The announcement button shows whenever this server has an announcement; the window itself
    /// opens once, 1.5 s later, when the static flag asks for it.
    /// </summary>
    public void SetServerAnnounced()
    {
        bool announce = Global.server_announced.HasAnnounced(Global.server_id);
        ServerAnnnoucedObject.SetActive(announce);

        if (NeedDisplayServerAnnounced && announce)
        {
            StartCoroutine(OpenServerAnnounced());
            NeedDisplayServerAnnounced = false;
        }
    }

    IEnumerator OpenServerAnnounced()
    {
        yield return new WaitForSeconds(1.5f);
        OpenServerAnnoucedUI();
    }

    void OpenServerAnnoucedUI()
    {
        ServerAnnouncedUI.OpenServerAnnounced();
    }

    #region Cross 3v3
    /// <summary>
    /// On cross battle match maps fills rank, win rate and remaining time. 3v3 match maps read the
    /// 3v3 match activity. The match icon texture is loaded only while the icon is hidden.
    /// </summary>
    private void setIsCrossBattleMath(bool ret)
    {
        CrossBattleObject.SetActive(ret);

        if (ret)
        {
            UpdateCrossBattleInfo();
            LeftTimeLable.text = string.Empty;
            int type = (int)ActivityDefine.TYPE.START_CROSS_BATTLE_ARENA_MATCH;
            if (MiscCross3V3Proxy.IsMatchMap(World.currentMapRefid))
            {
                type = (int)ActivityDefine.TYPE.START_CROSS3V3_BATTLE_ARENA_MATCH;
            }
            ActivityReference aref = Global.activity_mgr.GetReference(type);
            if (aref != null)
            {
                MyCrossBattleLeftTime.text = ErrorCodes.GetTextFormat(ErrorCodes.CROSSBATTLE_CURRENT_LEFT_TIME_LABEL,GameTimer.GetTimeString(aref.TimeLeft));

            }
            if (!CrossBattleMatchIcon.gameObject.activeInHierarchy)
            {

				XYSingleAssetLoader.AsyncLoad("res/gui/icon_pipei.tex", OnCrossMatchLoaded, null,false);
            }
        }
    }

    /// <summary>
    /// The icon becomes visible only after its texture arrives.
    /// </summary>
    void OnCrossMatchLoaded(object context, UnityEngine.Object res)
    {
        CrossBattleMatchIcon.mainTexture = res as Texture;
        CrossBattleMatchIcon.gameObject.SetActive(true);
    }

    /// <summary>
    /// Rank and win rate come from player data; the rate gets a percent sign.
    /// </summary>
    public void UpdateCrossBattleInfo()
    {
        MyCrossBattleRank.text = ErrorCodes.GetTextFormat(ErrorCodes.CROSSBATTLE_CURRENT_RANK_LABEL, MainPlayer.Instance.CrossBattleCurrentRank.ToString());
        MyCrossBattleRate.text = ErrorCodes.GetTextFormat(ErrorCodes.CROSSBATTLE_CURRENT_RATE_LABEL, MainPlayer.Instance.CrossBattleCurrentWinRate.ToString()+"%");
    }

    /// <summary>
    /// Per-frame countdown for the match activity; shows 00:00 once it closes.
    /// </summary>
    public void UpdateCrossBattleMatch()
    {
        if (!MiscDungeon.IsCrossBattleMatch(World.currentMap.ID))
        {
            return;
        }

        int type = (int)ActivityDefine.TYPE.START_CROSS_BATTLE_ARENA_MATCH;
        if (MiscCross3V3Proxy.IsMatchMap(World.currentMapRefid))
        {
            type = (int)ActivityDefine.TYPE.START_CROSS3V3_BATTLE_ARENA_MATCH;
        }
        ActivityReference aref = Global.activity_mgr.GetReference(type);
        if (aref != null)
        {
            if (aref.IsOpen)
            {
                MyCrossBattleLeftTime.text = ErrorCodes.GetTextFormat(ErrorCodes.CROSSBATTLE_CURRENT_LEFT_TIME_LABEL, GameTimer.GetTimeString(aref.TimeLeft));
            }
            else
            {
                MyCrossBattleLeftTime.text = ErrorCodes.GetTextFormat(ErrorCodes.CROSSBATTLE_CURRENT_LEFT_TIME_LABEL, "00:00");
            }
        }
    }

    /// <summary>
    /// Same flip-offset slide as the other side panels, with its own flag.
    /// </summary>
    private void MoveCrossBattle()
    {
        if (!isMoveCrossBattle)
            return;

        isMoveCrossBattle = false;

        Vector3 posTarget = CrossBattleMoveObject.transform.localPosition;
        posTarget.x += CrossBattleOffset;

        Vector3 rotation = CrossBattleButton.transform.localEulerAngles;
        rotation.z += CrossBattleOffset / 2;
        CrossBattleButton.transform.localEulerAngles = rotation;

        TweenPosition iTP = TweenPosition.Begin(CrossBattleMoveObject, 0.3f, posTarget);
        iTP.eventReceiver = base.gameObject;
        iTP.callWhenFinished = "MoveCrossBattleFinish";
        CrossBattleOffset = -CrossBattleOffset;
    }

    private void MoveCrossBattleFinish()
    {
        isMoveCrossBattle = true;
    }

    /// <summary>
    /// Sends the match request, hides the match icon and shows the matching indicator.
    /// </summary>
    void CrossBattleMatch()
    {
        MainPlayer.Instance.CrossBattleMatchRequest();

        CrossBattleMatchIcon.gameObject.SetActive(false);
        
        PlayMatchingEffect();
    }

    /// <summary>
    /// NCAW editions load an animated effect; other editions show a text label instead.
    /// </summary>
    public void PlayMatchingEffect()
    {
        if (CrossBattleMatchingEffect)
        {
            Destroy(CrossBattleMatchingEffect);
            CrossBattleMatchingEffect = null;
        }
        if (Global.edition_type == (int)Global.Type.NCAW || Global.edition_type == (int)Global.Type.TPNCAW)
        {
		    XYSingleAssetLoader.AsyncLoad("res/effect/go_ui_eff_039.go", OnCrossBattleEffectLoad, null);
        }
        else
        { 
         CrossBattleMatchingLabel.gameObject.SetActive(true);
        }      
    }

    /// <summary>
    /// Mirrored along x by the negative scale and placed under EffectParent on the dialogue layer.
    /// </summary>
    void OnCrossBattleEffectLoad(object context, UnityEngine.Object res)
    {
        
        CrossBattleMatchingEffect = res as GameObject;
        XYClientCommon.ChangeLayer(CrossBattleMatchingEffect, (int)ConfigDefineLayer.LAYER_DIALOGUE, true);
        CrossBattleMatchingEffect.transform.parent = EffectParent;
        CrossBattleMatchingEffect.transform.localEulerAngles = Vector3.zero;
        CrossBattleMatchingEffect.transform.localPosition = Vector3.zero;
        CrossBattleMatchingEffect.transform.localScale = new Vector3(-300f, 300f, 1.0f);
    }
    #endregion

    /// <summary>
    /// Re-evaluates the cross-server shortcut when the activity schedule changes.
    /// </summary>
    void OnEventCrossServerChanged()
    {
        if (instance_ == null)
        {
            return;
        }
        SetPushShortCutActive(UIGridType.CrossServerActivity, World.IsNormal() && MainPlayer.Instance.CheckCrossActivityOpen());
    }

    #region 逃离密室
    /// <summary>
    /// On entry the countdown starts from the finished level kept in ActivityData, and the level
    /// label shows map state plus one.
    /// </summary>
    private void SetIsRoomEscape(bool isRoomEscape)
    {
        roomEscapeObject.SetActive(isRoomEscape);
        if (isRoomEscape)
        {
            roomEscapeCountDown = new CDObject(MiscRoomEscapeProxy.GetCountDownSec(ActivityData.Instance.roomEscapeFinishLevel));
            lblRoomEscapeCountDown.text = ErrorCodes.GetTextFormat(ErrorCodes.ROOM_ESCAPSE_COUNT_DOWN,
                XYTime.GetCountDownMinuteStr((uint)roomEscapeCountDown.remainSecond));
            lblRoomEscapeLevel.text = ErrorCodes.GetTextFormat(ErrorCodes.ROOM_ESCAPSE_CUR_LEVEL, World.GetMapState(ROOM_ESCAPE_LEVEL_MAPFLAG_INDEX) + 1);
        }
    }

    /// <summary>
    /// Refreshes the room escape countdown label at most once per OperateCD window, and only on
    /// room escape maps with a countdown running.
    /// </summary>
    void UpdateRoomEscape()
    {
        if (World.currentMap == null)
            return;
        if (!MiscDungeon.IsRoomEscape(World.currentMap.ID))
            return;
        if (roomEscapeCountDown == null)
            return;
        // 避免count down刷新太快，上次SetIsRoomEscape设置的时间保留了几百毫秒的数值 比如上次设置的时间为30.5秒（只显示30秒)，下次调用Update如果距离上次设置时间只相差了0.2秒,则timeRemain为30.3秒
        // 但是服务器返回的数据可以代表30秒，并不代表30.5秒。 所以不能实时的用服务器返回的timeRemain鱼count down显示倒计时
        if (OperateCD.IsOperate("MainFace_UpdateRoomEscape", 1000))
        {
            lblRoomEscapeCountDown.text = ErrorCodes.GetTextFormat(ErrorCodes.ROOM_ESCAPSE_COUNT_DOWN,
                XYTime.GetCountDownMinuteStr((uint)roomEscapeCountDown.remainSecond)); 
        }
    }
    #endregion
}
