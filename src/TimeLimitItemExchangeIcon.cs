/*
 * Entry icon for the time-limited exchange activity. Awake sets the initial visibility from
 * whether the activity is open. After that, open/close events for this activity show the icon with
 * its glow or hide both. Clicking opens the exchange window, and ShowMark reports true only when
 * the glow and the icon are both active.
 */
using UnityEngine;

class TimeLimitItemExchangeIcon : RewardType
{
    public GameObject nimbusMark;				// 红光标记
    public UIGrid iconGrid;

	void Awake ()
    {
        ActivityReference activity = Global.activity_mgr.GetReference((int)ACTIVITY_DATA_ID.ADI_TIMELIMITITEM);
        if (null != activity && activity.CheckOpen())
        {
            Show();
        }
        else
        {
            Hide();
            HideNimbus();
        }

        NameLabel.text = ErrorCodes.GetText(ErrorCodes.ICON_NAME_TIME_LIMIT_EXCHANGE);

        // Subscribed in Awake and removed in OnDestroy, so events still reach the icon while it is
        // inactive.
        ActivityManager.OnEvent_ActivityOpen += OnActivityOpen;
        ActivityManager.OnEvent_ActivityClose += OnActivityClose;
	}

    void OnDestroy()
    {
        ActivityManager.OnEvent_ActivityOpen -= OnActivityOpen;
        ActivityManager.OnEvent_ActivityClose -= OnActivityClose;
    }

    void OnActivityOpen(ActivityReference Ar, int cdRemain)
    {
        if (null == Ar)
            return;
        if (Ar.ID == (int)ACTIVITY_DATA_ID.ADI_TIMELIMITITEM)
        {
            // Only an open event lights the glow; the open branch in Awake shows the icon without
            // changing the glow.
            Show();
            ShowNimbus();
        }
    }

    void OnActivityClose(ActivityReference Ar, int cdRemain)
    {
        if (null == Ar)
            return;
        if (Ar.ID == (int)ACTIVITY_DATA_ID.ADI_TIMELIMITITEM)
        {
            Hide();
            HideNimbus();
        }
    }

    void OnClick()
    {
        LimitTimeExchangeItem.OpenLimitTimeExchangeItem();
    }

    public void Show()
    {
        if (null != Target)
        {
            Target.SetActive(true);
        }
        // Grid relayout is requested on both show and hide so neighbouring icons close or open the
        // gap.
        if (null != iconGrid)
            iconGrid.repositionNow = true;
    }

    public void Hide()
    {
        if (null != Target)
        {
            Target.SetActive(false);
        }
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

    public override bool ShowMark()
    {
        return nimbusMark.activeSelf && Target.activeSelf;
    }
}
