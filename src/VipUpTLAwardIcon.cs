/*
 * Entry icon for the VIP-upgrade award activity. It is hidden by default and shows only when the
 * player has not received all these awards and the activity's enter check passes. It re-evaluates
 * on activity open/close events, on the award-received event and on VIP level changes. When shown,
 * the glow is on exactly when awards are available.
 */
using UnityEngine;

public class VipUpTLAwardIcon : RewardType
{
    public GameObject nimbusMark;
    public UIGrid iconGrid;

    void Awake()
    {
        NameLabel.text = ErrorCodes.GetText(ErrorCodes.ICON_NAME_VIP_UP_TLAWARD);
        ActivityManager.OnEvent_ActivityOpen += PushActivityEvent;
        ActivityManager.OnEvent_ActivityClose += PushActivityEvent;
        MainPlayer.actionRcvVipUpTLAward += UpdateInfo;
        // Handlers live from Awake to OnDestroy, so they fire even while the icon is inactive;
        // Start does the first evaluation.
        MainPlayer.Instance.RegBasePropertyHandler(OnBasePropertyChanged, ClientRole.BASE_ROLE_VIP);
    }

	// Use this for initialization
	void Start () 
    {
        UpdateInfo();
	}

    void OnDestroy()
    {
        ActivityManager.OnEvent_ActivityOpen -= PushActivityEvent;
        ActivityManager.OnEvent_ActivityClose -= PushActivityEvent;
        MainPlayer.actionRcvVipUpTLAward -= UpdateInfo;
        MainPlayer.Instance.UnregBasePropertyHandler(OnBasePropertyChanged, ClientRole.BASE_ROLE_VIP);
    }

    void PushActivityEvent(ActivityReference Ar, int cdRemain)
    {
        if (null == Ar)
            return;

        if (Ar.ID == (int)ACTIVITY_DATA_ID.ADI_UP_VIP_TLAWARD)
        {
            UpdateInfo();
        }
    }

    void OnBasePropertyChanged(ClientRole role, int type, object value)
    {
        // Other property types are ignored if the handler is called for them.
        if (type == ClientRole.BASE_ROLE_VIP)
        {
            UpdateInfo();
        }
    }

    void OnClick()
    {
        VipTLAwardView.OpenUI();
    }

    void UpdateInfo()
    {
        // Hiding first means every return path below leaves the icon hidden unless Show runs.
        Hide();

        if (MainPlayer.Instance.IsRecvdAllVipTLAward())
        {
            return;
        }

        if (ErrorCodes.NONE == ActivityManager.CheckEnterCondition((int)ACTIVITY_DATA_ID.ADI_UP_VIP_TLAWARD))
            Show();
    }

    public void Show()
    {
        Target.SetActive(true);

        if (null != iconGrid)
            iconGrid.repositionNow = true;

        // A count of 0 turns the glow off; any positive count turns it on.
        if (MainPlayer.Instance.GetVipTLAwardCount() > 0)
            ShowNimbus();
        else
            HideNimbus();
    }

    public void Hide()
    {
        Target.SetActive(false);
        if (null != iconGrid)
            iconGrid.repositionNow = true;
    }

    void ShowNimbus()
    {
        nimbusMark.SetActive(true);
    }

    void HideNimbus()
    {
        nimbusMark.SetActive(false);
    }

    public override  bool ShowMark()
    {
        return nimbusMark.activeSelf && Target.activeSelf;
    }
}
