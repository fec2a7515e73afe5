/*
 * Shows or hides the cumulative-payback icon according to ActivityManager's enter check. It
 * refreshes on activity open/close events, on changes to the payback base property and on the
 * MainPlayer payback event. While visible, it lights a glow when the accumulated payback has
 * reached some unclaimed tier's threshold, and ShowMark reports that glow to the parent icon.
 */
using UnityEngine;

public class TLPayBackAmountIcon : RewardType {

	public GameObject nimbusMark;
    public UIGrid iconGrid;

	void OnEnable()
	{
        ActivityManager.OnEvent_ActivityOpen += PushActivityEvent;
        ActivityManager.OnEvent_ActivityClose += PushActivityEvent;
        // Each subscription here has a matching removal in OnDisable, so handlers only run while
        // enabled. The immediate UpdateInfo sets the state without waiting for an event.
        MainPlayer.Instance.RegBasePropertyHandler(BasePropertyChanged, ClientRole.BASE_ROLE_TL_PAY_BACK_AMOUNT);
        MainPlayer.OnEventTLPayBackAmount += UpdateInfo;
		UpdateInfo ();
        NameLabel.text = ErrorCodes.GetText(ErrorCodes.ICON_NAME_TLPAYBACKAMOUNT_INGOT);
	}

    void OnDisable()
    {
        ActivityManager.OnEvent_ActivityOpen -= PushActivityEvent;
        ActivityManager.OnEvent_ActivityClose -= PushActivityEvent;
        MainPlayer.Instance.UnregBasePropertyHandler(BasePropertyChanged, ClientRole.BASE_ROLE_TL_PAY_BACK_AMOUNT);
        MainPlayer.OnEventTLPayBackAmount -= UpdateInfo;
    }

    void PushActivityEvent(ActivityReference Ar, int cdRemain)
    {
        if (null == Ar)
            return;

        if (Ar.ID == (int)ACTIVITY_DATA_ID.ADI_TLPAYBACKAMOUNT)
        {
            UpdateInfo();
        }    
    }

	void UpdateInfo()
	{
		if (ErrorCodes.NONE == ActivityManager.CheckEnterCondition((int)ACTIVITY_DATA_ID.ADI_TLPAYBACKAMOUNT))
			Show();
		else
			Hide();
	}

	void BasePropertyChanged(ClientRole cr,int stateType,object oldValue)
	{
		UpdateInfo ();
	}

	void Show()
	{
		Target.SetActive(true);
		// Cleared first so the glow goes off when no tier qualifies. The tier at array index i
		// counts as claimed when list bit i+1 is set. For example, with values 100 and 500, bit 1
		// set and a total of 300, index 0 is skipped and 300 < 500, so there is no glow.
		nimbusMark.SetActive(false);
        TLPayBackAmountArrayConfig config = Global.config.tl_pay_backamount;
        if (null == config || null == config.config)
        {
            // With no config the method leaves here, before the grid is repositioned.
            return;
        }

        for (int i = 0; i < config.config.Length; ++i)
        {
            if (MainPlayer.Instance.TLPayBackAmountList.IsSet(i + 1))
            {
                continue;
            }

            if (MainPlayer.Instance.TLAccumulatePayBack >= config.config[i].value)
            {
                nimbusMark.SetActive(true);
                break;
            }
        }
        
		
        iconGrid.repositionNow = true;
	}

	void Hide()
	{
		Target.SetActive(false);
        iconGrid.repositionNow = true;
	}

	void OnClick()
	{
		TLPayBackAmountUI.ShowTLPayBackAmountRecharge ();
	}
	
	public override  bool ShowMark()
	{
		return nimbusMark.activeSelf && Target.activeSelf;
	}
}
