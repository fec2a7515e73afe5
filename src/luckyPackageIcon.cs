/*
 * Entry icon for the lucky-package activity. It is hidden by default and shown only in a normal
 * world when ActivityManager's enter check passes. It re-evaluates at Start, on open/close events
 * for the activity and when the player's entry count for it changes. Clicking asks MainPlayer for
 * the package.
 */
using UnityEngine;

public class luckyPackageIcon : RewardType
{
    public GameObject nimbusMark;
    public UIGrid iconGrid;

    void Awake()
    {
        NameLabel.text = ErrorCodes.GetText(ErrorCodes.ICON_NAME_LUCKY_PACKAGE);
        ActivityManager.OnEvent_ActivityOpen += PushActivityEvent;
        ActivityManager.OnEvent_ActivityClose += PushActivityEvent;
        // Subscriptions last from Awake to OnDestroy, so state changes reach the icon while it is
        // inactive.
        MainPlayer.OnEvent_ActiveEnterCount += OnEventActiveEnterCount;
    }

    // Use this for initialization
    void Start()
    {
        UpdateInfo();
    }

    void OnDestroy()
    {
        ActivityManager.OnEvent_ActivityOpen -= PushActivityEvent;
        ActivityManager.OnEvent_ActivityClose -= PushActivityEvent;
        MainPlayer.OnEvent_ActiveEnterCount -= OnEventActiveEnterCount;
    }

    void PushActivityEvent(ActivityReference Ar, int cdRemain)
    {
        if (null == Ar)
            return;

        if (Ar.ID == (int)ACTIVITY_DATA_ID.ADI_LUCKY_PACKAGE)
        {
            UpdateInfo();
        }
    }

    void OnEventActiveEnterCount(int type, int count)
    {
        // Entry-count events for other activities are ignored.
        if (type == (int)ACTIVITY_DATA_ID.ADI_LUCKY_PACKAGE)
        {
            UpdateInfo();
        }
    }

    void OnClick()
    {
        MainPlayer.Instance.GetLuckyPackage();
    }

    void UpdateInfo()
    {
        // Hidden first so any failed check below leaves it hidden.
        Hide();
        if (!World.IsNormal())
        {
            return;
        }

        if (ErrorCodes.NONE == ActivityManager.CheckEnterCondition((int)ACTIVITY_DATA_ID.ADI_LUCKY_PACKAGE))
            Show();
    }

    public void Show()
    {
        Target.SetActive(true);

        if (null != iconGrid)
            iconGrid.repositionNow = true;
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

    public override bool ShowMark()
    {
        // True only when the glow object and the icon are both active.
        return nimbusMark.activeSelf && Target.activeSelf;
    }
}
