/*
 * Lets the player pick one of four sword pool difficulties, then enter its dungeon or pay to sweep
 * it. ActivityData.mSwordPool gates the modes: it enables the mode buttons, allows entering up to
 * the mode whose index equals it, and allows sweeping only below it. Each mode handler reads
 * maps[k] and reward[k] into the labels and stores k in currentMode_, which entering and sweeping
 * use. The enter count arrives through MainPlayer.OnEvent_ActiveEnterCount, subscribed in Start
 * and removed in OnDestroy.
 */
using UnityEngine;
using GameMessageDefine_SC;

/// <summary>
/// Dungeon window with four difficulty modes, a shared entry count for the sword pool activity and paid sweeps.
/// </summary>
public class FeteSwordUI : MonoBehaviour, IUIEntry
{
    /// <summary>
    /// Bg
    /// </summary>
    public UITexture[] Bg_tex;  // UP,Down Big Bg

    public UILabel mode;
    public UILabel NeedMoney;
    public UILabel EnterCount;
    public UISprite Icon1;
    public UISprite Icon2;

    public UIImageButton EnterBtn;
    public UIImageButton RaidsBtn;

    public DisAbleButton[] Btns;

    private int currentMode_ = 0;

    /// <summary>
    /// Paths are matched to Bg_tex by index, so Bg_tex may hold at most nine textures.
    /// </summary>
    private string[] FeteSwordBgPaths = {"res/gui/jijianchi.tex", "res/gui/jiandan.tex","res/gui/jiandanxuan.tex",
                                       "res/gui/kunnan.tex","res/gui/kunnanxuan.tex","res/gui/emeng.tex","res/gui/emengxuan.tex",
                                        "res/gui/lianyu.tex","res/gui/lianyuxuan.tex"};
	public UICheckbox FirstCheck_;
    public int GetDefineID()
    {
        return 0;
    }


    /// <summary>
    // UI 初始化入口
    /// </summary>
    #region init entry

    public static void Initialize()
    {
        // The sword pool activity id is shared with the enter-count checks below.
        ActivityUIOpener.RegOpener((int)ACTIVITY_DATA_ID.ADI_SWORD_POOL, OpenFeteSwordUI);
    }


    private static GameObject OpenFeteSwordUI()
    {
        return WindowControl.ShowWindowWithCheckCoExist((int)WindowControl.Win_ID.FeteSwordUI, true,true,true);
    }
    #endregion



    void Start()
    {
        MainPlayer.OnEvent_ActiveEnterCount += ActiveCountUpdate;

           
        for (int i = 0; i < Bg_tex.Length; i++)
        {
            Bg_tex[i].enabled = false;
            XYSingleAssetLoader.AsyncLoad(FeteSwordBgPaths[i], OnTexLoads, Bg_tex[i]);
        }

        for (int i = 0; i < Btns.Length; i++)
        {
            // Button i is enabled when mSwordPool exceeds i, so mSwordPool 2 enables the first two
            // buttons.
            Btns[i].SetEnabled(ActivityData.Instance.mSwordPool > i);
        }

    }


    void OnDestroy()
    {
        MainPlayer.OnEvent_ActiveEnterCount -= ActiveCountUpdate;
    }

    void OnTexLoads(object context, UnityEngine.Object res)
    {
        UITexture result = context as UITexture;
        if (result != null)
        {
            result.enabled = true;
            result.mainTexture = res as Texture;
        }
    }
    void OnEnable()
    {
		// Clearing and then setting the first checkbox makes its state change on every enable,
		// even when it was already checked.
		FirstCheck_.Set (false);
		FirstCheck_.Set (true);
    }
    void OnEasyActivate(bool isactive)
    {
        // Checkboxes also report deactivation; only the newly checked mode updates the display.
        if (!isactive)
            return;
        SwordPoolMapConfig config = Global.config.sword_pool_config.maps[0];
        MapReference mapreference = Global.mapr_mgr.GetReference(config.map_id);
        // The label joins the mode name with the map's minimum level, as in the name followed by
        // Lv30.
        mode.text = string.Format("{0}Lv{1}", ErrorCodes.GetText(ErrorCodes.RIDINGALONE_MODE_SIMPLE), mapreference.NeedLevelMin);
        SetSwordConfigData(0);

    }
    void OnNomalActivate(bool isactive)
    {
        if (!isactive)
            return;
        SwordPoolMapConfig config = Global.config.sword_pool_config.maps[1];
        MapReference mapreference = Global.mapr_mgr.GetReference(config.map_id);
        mode.text = string.Format("{0}Lv{1}", ErrorCodes.GetText(ErrorCodes.RIDINGALONE_MODE_DIFFICULT), mapreference.NeedLevelMin);

        SetSwordConfigData(1);
    }
    void OnHardActivate(bool isactive)
    {
        if (!isactive)
            return;
        SwordPoolMapConfig config = Global.config.sword_pool_config.maps[2];
        MapReference mapreference = Global.mapr_mgr.GetReference(config.map_id);
        mode.text = string.Format("{0}Lv{1}", ErrorCodes.GetText(ErrorCodes.RIDINGALONE_MODE_NIGHTMARE), mapreference.NeedLevelMin);

        SetSwordConfigData(2);
    }
    void OnVeryHardActivate(bool isactive)
    {
        if (!isactive)
            return;
        SwordPoolMapConfig config = Global.config.sword_pool_config.maps[3];
        MapReference mapreference = Global.mapr_mgr.GetReference(config.map_id);
        mode.text = string.Format("{0}Lv{1}", ErrorCodes.GetText(ErrorCodes.RIDINGALONE_MODE_DEAD), mapreference.NeedLevelMin);
        SetSwordConfigData(3);
    }


    void SetSwordConfigData(int index)
    {
        SwordPoolMapConfig config = Global.config.sword_pool_config.maps[index];
        SwordPoolRewardConfig rewardconf = Global.config.sword_pool_config.reward[index];

        NeedMoney.text = config.wipe_cost.ToString();
        ItemReference itemref = Global.item_mgr.GetReference(rewardconf.item_id1);
        Icon1.spriteName = UIManager.GetUISprintname(itemref.IconFile);
        itemref = Global.item_mgr.GetReference(rewardconf.item_id2);
        Icon2.spriteName = UIManager.GetUISprintname(itemref.IconFile);
        // Reads the current count directly, so the label is correct before any count event
        // arrives.
        int currententer = MainPlayer.Instance.GetActEnterCount((int)ACTIVITY_DATA_ID.ADI_SWORD_POOL);
        ActiveCountUpdate((int)ACTIVITY_DATA_ID.ADI_SWORD_POOL, currententer);

        currentMode_ = index;
    }
    void ActiveCountUpdate(int id, int count)
    {
        // The event fires for every activity; only the sword pool count matters here.
        if (id != (int)ACTIVITY_DATA_ID.ADI_SWORD_POOL)
            return;
        ActivityReference actref = Global.activity_mgr.GetReference((int)ACTIVITY_DATA_ID.ADI_SWORD_POOL);

        // Remaining entries are FreeEnterCount minus count. With 3 free entries and count 1 the
        // label gets 2 and 3, and both buttons stay enabled until count reaches 3.
        EnterCount.text = string.Format(ErrorCodes.GetText(ErrorCodes.SWORD_COUNT), (actref.FreeEnterCount - count), actref.FreeEnterCount);
        EnterBtn.isEnabled = RaidsBtn.isEnabled = (count < actref.FreeEnterCount);

    }
    void OnEnter()
    {

        // Entering is allowed up to the mode whose index equals mSwordPool, so with mSwordPool 1
        // modes 0 and 1 can be entered. The prompt is chosen by mSwordPool.
        if (currentMode_ > ActivityData.Instance.mSwordPool)
        {
            if (ActivityData.Instance.mSwordPool == 0)
                GameMessgeUI.ShowPrompt(ErrorCodes.RIDINGALONE_PROMPT_PASS_NORMAL);
            else if (ActivityData.Instance.mSwordPool == 1)
                GameMessgeUI.ShowPrompt(ErrorCodes.RIDINGALONE_PROMPT_PASS_DIFFICULT);
            else if (ActivityData.Instance.mSwordPool == 2)
                GameMessgeUI.ShowPrompt(ErrorCodes.RIDINGALONE_PROMPT_PASS_NIGHTMARE);
            return;
        }
        SwordPoolMapConfig config = Global.config.sword_pool_config.maps[currentMode_];
        MainPlayer.Instance.EnterDungeon(config.map_id, -1);
    }

    void Close()
    {
        gameObject.SetActive(false);
    }


    void OnHandleRaids()
    {
        // Sweeping is stricter than entering: the mode index must be below mSwordPool, so with
        // mSwordPool 1 only mode 0 can be swept. Here the prompt is chosen by the selected mode.
        if (currentMode_ >= ActivityData.Instance.mSwordPool)
        {
            if (currentMode_ == 0)
                GameMessgeUI.ShowPrompt(ErrorCodes.RIDINGALONE_PROMPT_PASS_NORMAL);
            else if (currentMode_ == 1)
                GameMessgeUI.ShowPrompt(ErrorCodes.RIDINGALONE_PROMPT_PASS_DIFFICULT);
            else if (currentMode_ == 2)
                GameMessgeUI.ShowPrompt(ErrorCodes.RIDINGALONE_PROMPT_PASS_NIGHTMARE);
            else if (currentMode_ == 3)
                GameMessgeUI.ShowPrompt(ErrorCodes.RIDINGALONE_PROMPT_PASS_DEAD);
            return;
        }

        SwordPoolMapConfig mapconfig = Global.config.sword_pool_config.maps[currentMode_];
        // mapconfig is captured when the dialog is built, so the sweep targets the mode selected
        // at that moment. Only the first button acts, and the cost is checked again on confirm
        // before one sweep is sent.
        CommonMsgBoxUI.CreateCommonMsgBox(delegate(CommonMsgBoxUI.CommonMsg om)
        {
            if (om.ct_ == CommonMsgBoxUI.ClickType.First)
            {
                if (!MainPlayer.Instance.AmountIsEnough(mapconfig.wipe_cost))
                {
                    // Shows the shortfall prompt, then offers a recharge, and no sweep is sent.
                    GameMessgeUI.ShowPrompt(ErrorCodes.COMMON_NOT_ENOUGH_AMOUNT);
                    GameMessgeUI.ShowAskRecharge();
                    return;
                }
                MainPlayer.Instance.WipeDungeon(mapconfig.map_id, 1);
            }
        }, string.Empty, string.Format(ErrorCodes.GetText(ErrorCodes.RIDINGALONE_RAIDS_PROMPT), mapconfig.wipe_cost)
        , ErrorCodes.GetText(ErrorCodes.COMMON_OK), ErrorCodes.GetText(ErrorCodes.COMMON_CANCEL));
    }
}
