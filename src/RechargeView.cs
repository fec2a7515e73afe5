/*
 * Builds and runs a recharge window with two tabs: one lists the charge amounts that can be
 * bought, the other lists the charge rewards not yet received. Awake hides the three
 * payment-channel buttons and subscribes to player property and day-change events; OnDestroy
 * removes those same subscriptions. Awake also builds both item lists once from MiscPayConfig. The
 * static defaultTab is set by OpenRechargeView or OpenRechargeAward before the window is shown,
 * and it decides which tab's checkbox is turned on. OnEnable also refreshes the VIP level, the
 * progress bar and the text showing how much gold is still missing.
 */
using UnityEngine;
using System;
using System.Collections.Generic;


public class RechargeView : MonoBehaviour
{
	/// <summary>
	/// These keys are compared against defaultTab in OpenDefaultTab; any other value leaves both
	/// checkboxes untouched.
	/// </summary>
	public const string TAB_RECHARGE = "recharge";
	public const string TAB_REWARD = "reward";
	
	/// <summary>
	/// Set in Awake and cleared in OnDestroy, so Instance is null while no window exists.
	/// </summary>
	private static RechargeView instance_;
	public static RechargeView Instance { get { return instance_; } }
	
	/// <summary>
	/// Static, so the openers can set it before the window exists; the next Start or OnEnable then
	/// opens that tab.
	/// </summary>
	public static string defaultTab = TAB_RECHARGE;
	
	//充值
	public GameObject RechagePannel;
	public GameObject RechargeItemContainer;
	public GameObject RechargeItemTemplate;
	public UIGrid chargeUIGrid;
	
	//奖励
	public GameObject RewardPannel;
	public GameObject RewardItemContainer;
	public GameObject RewardItemTemplate;
	
	public UIDraggablePanel RewardDragPanel;
	
	public UILabel LackGoldLabel;
	public UILabel VIPLevelLabel;
	public UISlider SliderProgress;
	public UILabel lblProgress;
	
	public UICheckbox rechargeCheckBox;
	public UICheckbox rewardCheckBox;
	
	public UIImageButton payBtn_mycard;
	public UIImageButton payBtn_gashTW;
	public UIImageButton payBtn_gashHK;
	
	
	/// <summary>
	/// Keeps the charge items so month-card and one-time refreshes can reach them; reward items are
	/// not kept here.
	/// </summary>
	private List<RechargeItem> rechargeList = new List<RechargeItem>();
	/// <summary>
	/// Unity calls OnEnable before Start, so on the first opening Start opens the tab and OnEnable
	/// skips it; later openings go through OnEnable only.
	/// </summary>
	private bool mStarted = false;
	
	void Awake()
	{
		payBtn_mycard.gameObject.SetActive(false);
		payBtn_gashTW.gameObject.SetActive(false);
		payBtn_gashHK.gameObject.SetActive(false);
		
		// Subscribes to two attributes; OnDestroy unregisters the same pair, so both calls must
		// list the same attributes.
		MainPlayer.Instance.RegBasePropertyHandler(OnBasePropertyChanged, (int)ClientRoleAttribute.MonthCardLeftDays, (int)ClientRoleAttribute.OnlyoneHistory);
		MainPlayer.OnDayChangeEvent += OnDayChangeEvent;
		
		instance_ = this;
		
		// Items are built once per instance; a reopened window reuses them, so entries skipped
		// here are not added later.
		InitChargeItems();
		InitAwardItems();
	}
	
	// Use this for initialization
	void Start()
	{
		mStarted = true;
		OpenDefaultTab();
	}
	
	void OnDestroy()
	{
		MainPlayer.Instance.UnregBasePropertyHandler(OnBasePropertyChanged, (int)ClientRoleAttribute.MonthCardLeftDays, (int)ClientRoleAttribute.OnlyoneHistory);
		MainPlayer.OnDayChangeEvent -= OnDayChangeEvent;
		instance_ = null;
	}
	
	void OnEnable()
	{
		VIPLevelLabel.gameObject.SetActive(MainPlayer.Instance.IsVip());
		if (MainPlayer.Instance.IsVip())
		{
			VIPLevelLabel.text = DamageInfo.getNumberString(MainPlayer.Instance.vipLevel, DamageInfo.NumberType.NumberType_Yellow);
		}
		
		int curGold = MainPlayer.Instance.vipValue;
		int maxGold = MainPlayer.Instance.GetVipMaxValue();
		
		// Guards against a zero maximum; for example, 300 of 1000 gives 0.3.
		SliderProgress.sliderValue = maxGold > 0 ? (float)curGold / maxGold : 0.0f;
		
		bool hasNext = MainPlayer.Instance.HasNextVipLevel(MainPlayer.Instance.vipLevel);
		
		LackGoldLabel.gameObject.SetActive(hasNext);
		// Below the top level the label reads, for example, "300/1000", and the lack text gets 700
		// and the next level. At the top level the bar is forced full.
		if (MainPlayer.Instance.vipLevel < MainPlayer.Instance.MaxVipLevel)
		{
			lblProgress.text = curGold + "/" + maxGold;
			LackGoldLabel.text = string.Format(ErrorCodes.GetText(ErrorCodes.VIP_LEVELUP_LACK_GOLD), maxGold - curGold, MainPlayer.Instance.vipLevel + 1);
		}
		else
		{
			lblProgress.text = string.Empty;
			SliderProgress.sliderValue = 1.0f;
		}
		
		if (mStarted)
			OpenDefaultTab();
	}
	
	void OnDayChangeEvent()
	{
		UpdateMonthCard();
	}
	
	void OnBasePropertyChanged(ClientRole role, int type, object value)
	{
		switch (type)
		{
			case (int)ClientRoleAttribute.MonthCardLeftDays:
				UpdateMonthCard();
				break;
			case (int)ClientRoleAttribute.OnlyoneHistory:
				UpdateOnlyone();
				break;
		}
	}
	
	#region Default Tab
	
	/// <summary>
	/// 设置当前选中的Tab
	/// </summary>
	private void OpenDefaultTab()
	{
		switch (defaultTab)
		{
			case TAB_RECHARGE:
				// The recharge tab also refreshes one-time items; the reward tab does not.
				rechargeCheckBox.startsChecked = true;
				rechargeCheckBox.isChecked = true;
				UpdateOnlyone();
				break;
			case TAB_REWARD:
				rewardCheckBox.startsChecked = true;
				rewardCheckBox.isChecked = true;
				break;
		}
	}
	
	#endregion
	#region "Recharge"
	
	public void InitChargeItems()
	{
		if (MiscPayConfig.config == null)
		{
			GameMessgeUI.ShowPrompt("无杂项充值配置数据", false, 0);
			return;
		}
		
		int child_index = 0;
		// Paid one-time entries are skipped without using an index, so names stay consecutive in
		// config order, for example "00", "01" and then "05" for the sixth.
		MiscPayConfig.ForEachCharge(delegate(PayAmountConfig payAmountConfig)
		{
			if (payAmountConfig.onlyone && MainPlayer.Instance.RechargeOnlyOnePayed(payAmountConfig.RMB)) return;
			
			GameObject go = NGUITools.AddChild(RechargeItemContainer, RechargeItemTemplate);
			RechargeItem item = go.GetComponent<RechargeItem>();
			go.name = child_index.ToString("00");
			item.SetRechargeItem(payAmountConfig);
			item.gameObject.SetActive(true);
			rechargeList.Add(item);
			
			child_index++;
		}
		);
		
		chargeUIGrid.repositionNow = true;
		
		UIDraggablePanel panel = RechagePannel.GetComponent<UIDraggablePanel>();
		// Dragging turns on only with more than six items: six stay fixed, seven scroll.
		if (panel)
			panel.enabled = child_index > 6 ? true : false;
	}
	
	private void UpdateMonthCard()
	{
		// Stops at the first item whose UpdateMonthCard returns true, so at most one item takes
		// the change.
		for (int i = rechargeList.Count, index = 0; index < i; index++)
		{
			if (rechargeList[index].UpdateMonthCard())
				break;
		}
	}
	
	public void UpdateOnlyone()
	{
		for (int i = 0; i < rechargeList.Count; ++i)
			rechargeList[i].UpdateOnlyone();
		chargeUIGrid.repositionNow = true;
	}
	
	#endregion
	
	#region Award
	
	//充值返现
	public void InitAwardItems()
	{
		if (MiscPayConfig.config == null || MiscPayConfig.config.award == null)
		{
			GameMessgeUI.ShowPrompt("没有充值奖励的数据配置！", false, 0);
			return;
		}
		
		int child_index = 0;
		MiscPayConfig.ForEachAward(delegate(PayAwardConfig award)
		{
			// Rewards already received are skipped, and names stay consecutive as on the charge
			// side.
			if (!MainPlayer.Instance.IsRcvdChargeAward(award.amount))
			{
				GameObject go = NGUITools.AddChild(RewardItemContainer, RewardItemTemplate);
				go.name = child_index.ToString("00");
				ChargeRewardItem item = go.GetComponent<ChargeRewardItem>();
				item.SetItem(award);
				item.gameObject.SetActive(true);
				child_index++;
			}
		}
		);
		
		UIGrid gridlayout = RewardItemContainer.GetComponent<UIGrid>();
		if (gridlayout)
			gridlayout.repositionNow = true;
		
		UIDraggablePanel panel = RewardPannel.GetComponent<UIDraggablePanel>();
		// Uses a threshold of three here, where the charge list uses six.
		if (panel)
			panel.enabled = child_index > 3 ? true : false;
	}
	
	/// <summary>
	/// Re-lays out the reward grid and releases the drag press. It then installs OnDragFinished,
	/// which later checks whether dragging is still needed once an item is gone.
	/// </summary>
	private void OnReceivedAward()
	{
		UIGrid gridlayout = RewardItemContainer.GetComponent<UIGrid>();
		if (gridlayout)
			gridlayout.Reposition();
		
		if (RewardDragPanel)
		{
			RewardDragPanel.Press(false);
			RewardDragPanel.onDragFinished = new UIDraggablePanel.OnDragFinished(OnDragFinished);
		}
	}
	
	private void OnDragFinished()
	{
		if (RewardDragPanel)
			RewardDragPanel.enabled = ChargeRewardItem.GetItemCount() > 3 ? true : false;
	}
	#endregion
	
	
	
	#region 窗口操作
	/// <summary>
	/// Hides the window instead of destroying it, so the instance and its subscriptions stay alive.
	/// </summary>
	private void OnClose()
	{
		this.gameObject.SetActive(false);
	}
	
	private void OnHandleVIP()
	{
		VipUI.ShowUI();
	}
	#endregion
	
	public static void OpenRechargeView()
	{
		// Refused while on a cross server. When edition type is 4, an order request replaces the
		// window and defaultTab is left unchanged.
		if (Global.InCrossServer)
		{
			GameMessgeUI.ShowPrompt(ErrorCodes.COMMON_CROSS_OPERATE_DENY, false, 0);
			return;
		}
		
		if (Global.edition_type == 4) {
			GamePL.RequestOrderId(0, "");
		} else {
			defaultTab = RechargeView.TAB_RECHARGE;
			WindowControl.ShowWindowWithCheckCoExist((int)WindowControl.Win_ID.RechargeUI, true,true,true);
		}
	}
	
	public static void OpenRechargeAward()
	{
		if (Global.InCrossServer)
		{
			GameMessgeUI.ShowPrompt(ErrorCodes.COMMON_CROSS_OPERATE_DENY, false, 0);
			return;
		}
			
		defaultTab = RechargeView.TAB_REWARD;
		WindowControl.ShowWindowWithCheckCoExist((int)WindowControl.Win_ID.RechargeUI, true,true,true);
	}
	
	/// <summary>
	/// Each pay handler shows loading and records the channel in payType before it starts that
	/// channel's payment call.
	/// </summary>
	void LBPayMyCard() {
		GameMessgeUI.DoLoading(true, true);
		LBUnity.payType = ChargeChannel.mycard;
		LBUnity.MyCardPay();
	}

	void LBPayGashTW() {
		GameMessgeUI.DoLoading(true, true);
		LBUnity.payType = ChargeChannel.gashtw;
		LBUnity.GashTWPay();
	}
	
	void LBPayGashHK() {
		GameMessgeUI.DoLoading(true, true);
		LBUnity.payType = ChargeChannel.gashhk;
		LBUnity.GashHKPay();
	}

}
