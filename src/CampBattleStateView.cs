/*
 * Shows the camp battle status page, with two camp boxes, a countdown line and the enter and award
 * buttons. Awake subscribes to the war summary event, the country war end message and the country
 * war countdown property, and OnDestroy removes all three with the same arguments. OnEnable
 * disables both buttons and, when a war config exists and the OperateCD check passes, requests a
 * fresh summary; the summary event then fills the camp boxes. UpdateCD derives the label text,
 * container visibility and button states from MainPlayer.Instance.warSummary. It runs on each of
 * those events and from Update whenever its own OperateCD check passes.
 */
using UnityEngine;

/// <summary>
/// 功能：阵营战 -- 状态页
/// </summary>
public class CampBattleStateView : MonoBehaviour {
    /// <summary>
    /// 战斗记录面板
    /// </summary>
    public PanelWarLog panelWarLog;
    /// <summary>
    /// 活动规则详细说明面板
    /// </summary>
    public PanelWarRule panelWarRule;
    /// <summary>
    /// 战斗奖励面板
    /// </summary>
    public PanelWarAward panelWarAward;
    /// <summary>
    /// 战争倒计时object
    /// </summary>
    public GameObject warCDGObj;
    /// <summary>
    /// 战争倒计时label
    /// </summary>
    public UILabel warCDLabel;
    /// <summary>
    /// 领取奖励领取button
    /// </summary>
    public UIImageButton awardBtn;
    /// <summary>
    /// 进入战场button
    /// </summary>
    public UIImageButton enterBtn;
    /// <summary>
    /// 阵营1
    /// </summary>
    public CountryCampBox campBox1;
    /// <summary>
    /// 阵营2
    /// </summary>
    public CountryCampBox campBox2;

    /// <summary>
    /// Hidden by UpdateCD while the war state is WarNone and shown in any other state; left as it
    /// is while there is no summary.
    /// </summary>
    public GameObject ContainerObj;

    /// <summary>
    /// The country war countdown property drives the countdown refresh; the same id must be
    /// passed on unregister in OnDestroy.
    /// </summary>
    void Awake() {
        MainPlayer.OnEventWarSummary += OnEventWarSummary;
		FrequenceSubMessageProcessor.OnEvent_CountryWarEndMsg += OnCountryWarEndMsg;

        MainPlayer.Instance.RegBasePropertyHandler(OnBasePropertyChanged, new int[] { (int)PropertyDefine.TYPE.COUNTRY_WAR_CD });
    }

    void Start() {
    }

    void OnDestroy() {
        MainPlayer.OnEventWarSummary -= OnEventWarSummary;
		FrequenceSubMessageProcessor.OnEvent_CountryWarEndMsg -= OnCountryWarEndMsg;

        MainPlayer.Instance.UnregBasePropertyHandler(OnBasePropertyChanged, new int[] { (int)PropertyDefine.TYPE.COUNTRY_WAR_CD });
    }

    void OnEnable() {
        // Both buttons start disabled each time the page is shown, and stay off until UpdateCD
        // sees a summary state that enables them.
        awardBtn.isEnabled = false;
        enterBtn.isEnabled = false;

        if (MiscCountryWarConfig.config != null) {
            // The request is sent only when OperateCD.IsOperate returns true for this key with the
            // value 10000.0f, so enabling the page does not always trigger a new request.
            if (OperateCD.IsOperate("CampBattleStateView", 10000.0f))
                MainPlayer.Instance.RequestWarSummary();
        }
    }

    void OnDisable() {
    }

    /// <summary>
    /// Only COUNTRY_WAR_CD leads to a refresh; any other property type passed to this handler is
    /// ignored.
    /// </summary>
    private void OnBasePropertyChanged(ClientRole role, int type, object value) {
        switch (type) {
            case (int)PropertyDefine.TYPE.COUNTRY_WAR_CD:
                UpdateCD();
                break;
            default:
                break;
        }
    }

	/// <summary>
	/// 收到国战结束的服务器信息
	/// </summary>
	private void OnCountryWarEndMsg()
	{
		UpdateCD();
	}

    /// <summary>
    /// Reads warSummary.camp1 and camp2 with no null check, so it relies on the summary being set
    /// when the event fires. CountryCampBox.SetCamp reads the same summary for state, result and
    /// cd.
    /// </summary>
    void OnEventWarSummary() {
        campBox1.SetCamp(MainPlayer.Instance.warSummary.camp1);
        campBox2.SetCamp(MainPlayer.Instance.warSummary.camp2);

        UpdateCD();
    }

    void Update() {
        // Update runs every frame, but UpdateCD runs only on frames where IsOperate returns true
        // for this key with 1000.0f.
        if (!OperateCD.IsOperate("CampBattleStateView_Update", 1000.0f)) return;

        UpdateCD();
    }

    private void UpdateCD() {
        string timeStr = string.Empty;

        // With no summary only the countdown object is hidden; the container and buttons keep
        // their current state, which after OnEnable means disabled buttons.
        if (MainPlayer.Instance.warSummary == null) {
            warCDGObj.SetActive(false);
        }
        else {

            // In WarNone the container is hidden, and no case of the switch below matches, so the
            // label and buttons are not touched.
            if (MainPlayer.Instance.warSummary.warState == CountryWarLogInfo.WarState.WarNone)
            {
                ContainerObj.SetActive(false);
            }
            else
            {
                ContainerObj.SetActive(true);
            }

            // The countdown string is built once from cd and shared by the cases; the before-end
            // branch of WarEnd does not use it.
            timeStr = XYTime.GetCountDownHourStr(MainPlayer.Instance.warSummary.cd);
            switch (MainPlayer.Instance.warSummary.warState)
            {
                case CountryWarLogInfo.WarState.WarPre:
                    warCDLabel.text = ErrorCodes.GetTextFormat(ErrorCodes.COUNTRY_WARPRE_CD, timeStr);
                    // The countdown object is hidden when cd is zero and shown for any other
                    // value.
                    warCDGObj.SetActive(MainPlayer.Instance.warSummary.cd != 0);
                    enterBtn.isEnabled = false;
                    awardBtn.isEnabled = false;
                    break;
                case CountryWarLogInfo.WarState.Waring:
                    warCDLabel.text = ErrorCodes.GetTextFormat(ErrorCodes.COUNTRY_WARING_CD, timeStr);
                    warCDGObj.SetActive(MainPlayer.Instance.warSummary.cd != 0);
                    // Entering is possible only during Waring, and only while World reports a
                    // capital city or a border.
                    enterBtn.isEnabled = World.IsCity() || World.IsBorder(); // 是否国都，边界
                    awardBtn.isEnabled = MainPlayer.Instance.warSummary.hasCountryWarAward && MainPlayer.Instance.warSummary.is_end; // 是否有领奖资格&&结算结束(结算中不可领)
                    break;
                case CountryWarLogInfo.WarState.WarEnd:
                    // In the before-end window a fixed text is shown and the countdown object is
                    // forced visible whatever cd holds.
                    if (MainPlayer.Instance.warSummary.IsBeforeEnd) //战争结束后，最大等待结束时间之前
                    {
                        warCDLabel.text = ErrorCodes.GetText(ErrorCodes.COUNTRY_WAR_BEFORE_END);
                        warCDGObj.SetActive(true);
                    }
                    else
                    {
                        warCDGObj.SetActive(MainPlayer.Instance.warSummary.cd != 0);
                        warCDLabel.text = ErrorCodes.GetTextFormat(ErrorCodes.COUNTRY_WAREND_NEXT_CD, timeStr);
                    }

                    enterBtn.isEnabled = false;
                    // After the war the award button depends only on eligibility, whereas during
                    // Waring it also needs is_end.
                    awardBtn.isEnabled = MainPlayer.Instance.warSummary.hasCountryWarAward; // 是否有领奖资格
                    break;
            }
        }
    }

    /// <summary>
    /// Each panel button only activates its own panel; the other panels are left as they are.
    /// </summary>
    private void BtnBattleLogClick() {
        panelWarLog.gameObject.SetActive(true);
    }

    private void BtnBattleRuleClick() {
        panelWarRule.gameObject.SetActive(true);
    }

    private void BtnBattleRewardClick() {
        panelWarAward.gameObject.SetActive(true);
    }

    /// <summary>
    /// The result of the enter request is not handled on this page.
    /// </summary>
    private void BtnBattleEnterClick() {
        MainPlayer.Instance.RequestEnterWar();
    }
}
