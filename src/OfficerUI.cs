/*
 * Shows the player's prestige, official title, daily reward items and the reward and king-gift
 * buttons. Start loads the background and help textures asynchronously, showing each one only when
 * its load callback arrives, and subscribes to activity-count changes. OnEnable refreshes every
 * label, item slot and button each time the panel is shown. A change to the daily-award count
 * re-evaluates the buttons.
 */
using System.Collections.Generic;
using UnityEngine;

public class OfficerUI : MonoBehaviour {
    public UILabel prestigeLabel;
    public UILabel officerLabel;
    public UIImageButton awardButton;
    public UIImageButton giftButton;
    public UITexture bgPaper;
    public UITexture helpBtnTex;
    public PanelPrestigeRankRule rulePanel;
    public List<PropsItem> itemList = new List<PropsItem>();
   void Start()
    {
       XYSingleAssetLoader.AsyncLoad("res/gui/guojia_2.tex", OnCountryOfficerPaperBg);
       XYSingleAssetLoader.AsyncLoad("res/gui/help2.tex", OnCountryOfficerHelpBtn);
        MainPlayer.OnEvent_CountryCount += OnEventCountryCount;
    }

    void OnCountryOfficerPaperBg(object context, Object res)
    {
        bgPaper.mainTexture = res as Texture2D;
        bgPaper.gameObject.SetActive(true);
    }

    void OnCountryOfficerHelpBtn(object context, Object res)
    {
        helpBtnTex.mainTexture = res as Texture2D;
        helpBtnTex.gameObject.SetActive(true);
    }

    void OnDestroy()
    {
        MainPlayer.OnEvent_CountryCount -= OnEventCountryCount;
    }

    void OnEnable()
    {
        LOG.Trace("[OfficerUI] official_position={0}", MainPlayer.Instance.official_position);
        prestigeLabel.text = ErrorCodes.GetTextFormat(ErrorCodes.COUNTRY_MY_PRESTIGE_NAME, MainPlayer.Instance.reputation);
        officerLabel.text = ErrorCodes.GetTextFormat(ErrorCodes.COUNTRY_MY_OFFICIAL_NAME,
                    MiscCountryConfig.GetOfficialName(MainPlayer.Instance.official_position));

        // Awards fill the first slots in order and the remaining slots are cleared: 2 awards with
        // 4 slots shows slots 0-1 and clears slots 2-3. With no awards, index stays 0 and every
        // slot is cleared.
        ItemsConfig[] items = MiscCountryConfig.GetDailyAward(MainPlayer.Instance.official_position);
        PropsItem item;
        ItemsConfig cfg;
        int index = 0;
        if (items != null)
        {
            for (index = 0; index < items.Length; index++)
            {
                item = itemList[index];
                cfg = items[index];
                item.SetItemsConfig(cfg);
                item.Show();
            }
        }

        for (; index < itemList.Count; index++)
        {
            itemList[index].Clear();
        }

        UpdateButton();
    }

    void OfficialAwardClick()
    {
        MainPlayer.Instance.RequestOfficialDaliyAward();
    }

    void GetKingGiftClick()
    {
        MainPlayer.Instance.GetKingGift();
    }

    void PrestigeRankClick()
    {
        PrestigeRankUI.OpenUI();
    }
    

    void UpdateButton()
    {
        int enterCount = MainPlayer.Instance.GetCountryEnterCount(ActivityEnterNumType.DAILY_OFFICE_AWARD);
        // The reward button stays enabled only while today's daily award count is zero or less.
        awardButton.isEnabled = enterCount <= 0;

        // The king-gift button is hidden when the player is the king.
        giftButton.gameObject.SetActive(!MainPlayer.Instance.IsKing);
    }

    void OnEventCountryCount(int type, int count)
    {
        if (type == ActivityEnterNumType.DAILY_OFFICE_AWARD)
        {
            UpdateButton();
        }
    }

    void OpenRankRulePanel()
    {
        rulePanel.gameObject.SetActive(true);
    }
}
