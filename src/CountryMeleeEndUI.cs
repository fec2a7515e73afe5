/*
 * Displays the end-of-melee result window. Initialize subscribes static handlers: the rank event
 * stores the player's rank, and the end-info event stores the result and opens the window.
 * OnEnable fills the labels from those static fields, so both must already have arrived, then
 * starts an async texture load; OnImgLoaded shows it on the winning camp. Awake fills up to
 * EX_AWARD_MAX extra award slots per list from config.
 */
using UnityEngine;

public class CountryMeleeEndUI : MonoBehaviour, IUIEntry
{
    /// <summary>
    /// Caps both award loops; each slot array needs at least the smaller of 3 and its config
    /// length.
    /// </summary>
    public const int EX_AWARD_MAX = 3;

    public UILabel lblShuScore = null;
    public UILabel lblWeiScore = null;
    public UILabel lblWuScore = null;

    public UILabel lblShuFirst = null;
    public UILabel lblWeiFirst = null;
    public UILabel lblWuFirst = null;

    public UILabel lblExp = null;
    public UILabel lblHonor = null;
    public UILabel lblMoney = null;
    public UILabel lblReput = null;

    public UILabel lblMyScore = null;
    public UILabel lblMyRank = null;

    public UITexture texWinShu = null;
    public UITexture texWinWei = null;
    public UITexture texWinWu = null;

    public ThingItem[] exAwardCountry = null;
    public ThingItem[] exAwardFirstMan = null;

    /// <summary>
    /// Set in Awake and cleared in OnDestroy; OnImgLoaded checks it so a load that finishes after
    /// the window is gone does nothing.
    /// </summary>
    public static CountryMeleeEndUI instance = null;

    /// <summary>
    /// Static, so data that arrives before the window exists is still there when it opens.
    /// </summary>
    private static CountryMeleeEndInfo endInfo;
    private static CountryMeleeMyRank myRank;

    public int GetDefineID()
    {
        return 0;
    }

    /// <summary>
    /// Each call adds one more subscription to both events.
    /// </summary>
    public static void Initialize()
    {
        MainPlayer.OnCountryMeleeEndInfo += OnCountryMeleeEndInfo;
        MainPlayer.OnCountryMeleeMyRank += OnCountryMeleeMyRank;
    }

    void Awake()
    {
        instance = this;

        //初始化阵营额外奖励数据
        ItemsConfig[] configs = MiscCountryMeleeConfig.GetFirstCountryExAward();
        ItemsConfig[] configs2 = MiscCountryMeleeConfig.GetFirstManExAward();
        ItemReference ir;
        for (int i = 0; i < EX_AWARD_MAX && i < configs.Length; i++)
        {
            ir = Global.item_mgr.GetReference(configs[i].id);
            // The item reference is passed on without a null check.
            exAwardCountry[i].SetItemInfor(ir, configs[i].count, false);
        }
        for (int i = 0; i < EX_AWARD_MAX && i < configs2.Length; i++)
        {
            ir = Global.item_mgr.GetReference(configs2[i].id);
            exAwardFirstMan[i].SetItemInfor(ir, configs2[i].count, false);
        }
    }

    void OnDestroy()
    {
        instance = null;
    }

    void OnEnable()
    {
        lblShuScore.text = endInfo.shuScore.ToString();
        lblWeiScore.text = endInfo.weiScore.ToString();
        lblWuScore.text = endInfo.wuScore.ToString();

        lblShuFirst.text = endInfo.shuFirst;
        lblWeiFirst.text = endInfo.weiFirst;
        lblWuFirst.text = endInfo.wuFirst;

        // Values of 10000 or more are divided by 10000 and given a W suffix, so 20000 shows as 2W
        // and 9999 shows as 9999.
        lblExp.text = endInfo.exp < 10000 ? endInfo.exp.ToString() : endInfo.exp / 10000 + "W";
        lblHonor.text = endInfo.honour.ToString();
        lblMoney.text = endInfo.money < 10000 ? endInfo.money.ToString() : endInfo.money / 10000 + "W";
        lblReput.text = endInfo.reput.ToString();
        lblMyScore.text = myRank.score.ToString();
        // A rank of zero or below shows the not-in-rank text.
        if (myRank.rank <= 0)
        {
            lblMyRank.text = ErrorCodes.GetText(ErrorCodes.COUNTRY_MELEE_AWARD_NOT_IN_RANK);
        }
        else
        {
            lblMyRank.text = myRank.rank.ToString();
        }

        XYSingleAssetLoader.AsyncLoad("res/gui/guozhan_shengli.tex", OnImgLoaded);
    }

    private static void OnCountryMeleeEndInfo(CountryMeleeEndInfo info)
    {
        endInfo = info;
        CountryMeleeEndUI.OpenUI();
    }

    private static void OnCountryMeleeMyRank(CountryMeleeMyRank info)
    {
        myRank = info;
    }


    void OnImgLoaded(object context, Object res)
    {
        if (instance)
        {
            texWinShu.mainTexture = res as Texture;
            texWinWei.mainTexture = res as Texture;
            texWinWu.mainTexture = res as Texture;

            // The winning camp selects the Shu, Wei or Wu texture; any other value hides all three.
            texWinShu.gameObject.SetActive(CampType.CAMP_TYPE_SHU == endInfo.winCamp);
            texWinWei.gameObject.SetActive(CampType.CAMP_TYPE_WEI == endInfo.winCamp);
            texWinWu.gameObject.SetActive(CampType.CAMP_TYPE_WU == endInfo.winCamp);
        }
    }

    public static void OpenUI()
    {
        WindowControl.ShowWindowWithCheckCoExist((int)WindowControl.Win_ID.CountryMeleeEndUI);
    }
}
