/*
 * Icon for the payback-points activity, shown when ActivityManager's enter check passes and hidden
 * otherwise. It re-evaluates on open/close events for that activity and on changes to the points
 * base property, subscribing only while enabled. While shown, it lights a glow once the player's
 * points reach any tier's need value. ShowMark exposes that glow to the containing icon.
 */
using UnityEngine;

class TlPayBackIntegralIcon : RewardType {

    public GameObject nimbusMark;
    public UIGrid iconGrid;

    void OnEnable()
    {
        ActivityManager.OnEvent_ActivityOpen += PushActivityEvent;
        ActivityManager.OnEvent_ActivityClose += PushActivityEvent;
        MainPlayer.Instance.RegBasePropertyHandler(BasePropertyChanged, ClientRole.BASE_ROLE_TL_PAY_BACK_INTEGRAL);
        // Evaluated right away so the icon is correct on enable before any event arrives.
        UpdateInfo();

        NameLabel.text = ErrorCodes.GetText(ErrorCodes.ICON_NAME_TLPAYBACK_INTEGRAL);
    }

    void OnDisable()
    {
        ActivityManager.OnEvent_ActivityOpen -= PushActivityEvent;
        ActivityManager.OnEvent_ActivityClose -= PushActivityEvent;
        MainPlayer.Instance.UnregBasePropertyHandler(BasePropertyChanged, ClientRole.BASE_ROLE_TL_PAY_BACK_INTEGRAL);
    }

    void PushActivityEvent(ActivityReference Ar, int cdRemain)
    {
        if (null == Ar)
            return;

        if (Ar.ID == (int)ACTIVITY_DATA_ID.ADI_TLPAYBACKINTEGRAL)
        {
            UpdateInfo();
        }
    }

    void UpdateInfo()
    {
        if (ErrorCodes.NONE == ActivityManager.CheckEnterCondition((int)ACTIVITY_DATA_ID.ADI_TLPAYBACKINTEGRAL))
            Show();
        else
            Hide();
    }

    void BasePropertyChanged(ClientRole cr, int stateType, System.Object oldValue)
    {
        UpdateInfo();
    }

    void Show()
    {
        Target.SetActive(true);
        // Reset before the scan so the glow turns off when no tier is reached. For example, with
        // need values 200 and 800, 150 points leaves it off and 250 points lights it.
        nimbusMark.SetActive(false);

        TLPayBackIntegralConfig config = Global.config.tl_payback_integral;
        if (null == config || null == config.config)
        {
            // Missing config returns here, skipping the grid relayout.
            return;
        }

        for (int i = 0; i < config.config.Length; i++)
        {
            // Reaching the need value lights the glow; claimed tiers are not checked, so the glow
            // can stay on after a claim.
            if (MainPlayer.Instance.TLPayBackIntegral >= config.config[i].need_value)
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
        HotTlPayBackIntegral.ShowTLPayBackIntegral();
    }

    public override bool ShowMark()
    {
        return nimbusMark.activeSelf && Target.activeSelf;
    }
}
