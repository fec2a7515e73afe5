using System;
using System.Collections.Generic;

/// <summary>
/// Whether the main player may enter an activity, and the activities' opening and closing. Update
/// checks the activity table's windows against the server's time once a second and tells the
/// listeners of each change; the server tells when the cross-server schedule changes.
/// </summary>
public static class ActivityManager
{
    public static event Action<ActivityReference, int> OnEvent_ActivityOpen;
    public static event Action<ActivityReference, int> OnEvent_ActivityClose;
    public static event Action OnEvent_ScheduledChanged;

    private static readonly Dictionary<int, bool> openStates = new Dictionary<int, bool>();

    /// <summary>
    /// ErrorCodes.NONE when the activity is open and has entries left, else the reason it is not.
    /// An activity with no entries a day has no limit.
    /// </summary>
    public static int CheckEnterCondition(int activityId)
    {
        ActivityReference reference = Global.activity_mgr.GetReference(activityId);
        if (reference == null)
        {
            return ErrorCodes.ACTIVITY_NOT_EXIST;
        }
        if (!reference.CheckOpen())
        {
            return ErrorCodes.ACTIVITY_NOT_OPEN;
        }
        int total;
        int left = Global.activity_mgr.GetCanEnterCount(reference, out total);
        if (total > 0 && left <= 0)
        {
            return ErrorCodes.OFFLINE_ARENA_NO_COUNT;
        }
        return ErrorCodes.NONE;
    }

    public static void Update()
    {
        if (!OperateCD.IsOperate("ActivityManager", 1000f))
        {
            return;
        }
        foreach (ActivityReference reference in Global.activity_mgr.GetEnumerator())
        {
            bool open = reference.CheckOpen();
            bool was;
            openStates.TryGetValue(reference.ID, out was);
            if (open == was)
            {
                continue;
            }
            openStates[reference.ID] = open;
            Action<ActivityReference, int> handler = open ? OnEvent_ActivityOpen : OnEvent_ActivityClose;
            if (handler != null)
            {
                handler(reference, open ? reference.TimeLeft : 0);
            }
        }
    }

    public static void ScheduleChanged()
    {
        if (OnEvent_ScheduledChanged != null)
        {
            OnEvent_ScheduledChanged();
        }
    }
}
