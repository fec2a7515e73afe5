/*
 * Shows the melee entry face: last winner camp with a large flag, the first player and their camp
 * flag, and the award and fight buttons. OnEnable requests a summary, and OnSummary fills
 * everything from it. The award property handler refreshes the award button from
 * MainPlayer.countryMeleeLogInfo, and the remaining handlers open windows or send requests.
 */
using UnityEngine;

public class CountryMeleeOptionFace : MonoBehaviour
{
    public UILabel lblFirstCamp = null;
    public UILabel lblFirstPlayer = null;
    public UISprite spCamp = null;
    public UITexture texCamp = null;
    public UIImageButton btnAward = null;
    public UIImageButton btnFight = null;
    public UITable tableFirst = null;

    /// <summary>
    /// Set in Awake and cleared in OnDestroy so the async image callback can skip a destroyed face.
    /// </summary>
    private static CountryMeleeOptionFace instance;

    void Awake()
    {
        instance = this;

        // Both buttons stay disabled until a summary arrives.
        btnAward.isEnabled = false;
        btnFight.isEnabled = false;

        MainPlayer.OnCountryMeleeLogInfo += OnSummary;
        // The melee award property refreshes the award button; the same id must be passed on unregister.
        MainPlayer.Instance.RegBasePropertyHandler(OnAwardCount, new int[] { (int)PropertyDefine.TYPE.COUNTRY_MELEE_AWARD });
    }

    void OnDestroy()
    {
        MainPlayer.OnCountryMeleeLogInfo -= OnSummary;
        MainPlayer.Instance.UnregBasePropertyHandler(OnAwardCount, new int[] { (int)PropertyDefine.TYPE.COUNTRY_MELEE_AWARD });
        instance = null;
    }

    void OnEnable()
    {
        MainPlayer.Instance.ReqCountryMeleeSummary();
    }

    void OnImgLoaded(object context, Object res)
    {
        if (instance && texCamp)
        {
            texCamp.enabled = true;
            texCamp.mainTexture = res as Texture;
        }
    }

    public void OnSummary(CountryMeleeLogInfo summary)
    {
        lblFirstCamp.text = GlobalFun.GetSpecielCampName(summary.winCamp);
        lblFirstPlayer.text = summary.firstPlayer;
        spCamp.spriteName = GlobalFun.GetCampFlagIcon(summary.firstPlayerCamp);
        btnAward.isEnabled = summary.hasCountryMeleeAward;
        btnFight.isEnabled = summary.is_open;
        // Repositioning is requested because the camp and player texts just changed length.
        tableFirst.repositionNow = true;

        //第一名不属于玩家阵营时不显示国旗
        if (!CampType.IsPlayerCamp(summary.firstPlayerCamp))
        {
            spCamp.gameObject.SetActive(false);
        }
        else
        {
            spCamp.gameObject.SetActive(true);
        }

        // The large flag loads asynchronously; the texture is enabled only when the callback finds
        // this face and texCamp still present.
        XYSingleAssetLoader.AsyncLoad(GlobalFun.GetCampBigFlag(summary.winCamp), OnImgLoaded);
    }

    public void OnLog()
    {
        CountryMeleeLogUI.OpenUI();
    }

    public void OnRule()
    {
        CountryMeleeRuleUI.OpenUI();
    }

    public void OnAwardCount(ClientRole cr, int type, object oldValue)
    {
        // Reacts only to the local player's melee award property, ignoring other roles.
        if (MainPlayer.Instance == cr && type == (int)PropertyDefine.TYPE.COUNTRY_MELEE_AWARD)
        {
            // Reads the cached summary flag rather than the value passed to the handler.
            btnAward.isEnabled = MainPlayer.Instance.countryMeleeLogInfo.hasCountryMeleeAward;
        }
    }

    public void OnAward()
    {
        MainPlayer.Instance.ReqCountryMeleeAward();
    }

    public void OnFight()
    {
        MainPlayer.Instance.ReqCountryMeleeEnter();
    }
}
