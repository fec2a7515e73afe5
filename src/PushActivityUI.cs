using UnityEngine;

/// <summary>
/// An entry of the main screen that tells an activity has opened, with the time it stays open;
/// pressing it goes to the activity. A free entry shows none (id -1).
/// </summary>
public class PushActivityUI : MonoBehaviour
{
    public UILabel nameLabel;
    public UILabel timeLabel;

    private ActivityReference activity;
    private CDObject cd;

    public int GetActivityID()
    {
        return activity == null ? -1 : activity.ID;
    }

    public void SetPushActivity(ActivityReference reference, int cdRemain)
    {
        activity = reference;
        cd = new CDObject(cdRemain);
        nameLabel.text = reference.Name;
        gameObject.SetActive(true);
    }

    void Update()
    {
        if (activity == null)
        {
            return;
        }
        timeLabel.text = GameTimer.GetTimeString(cd.remainSecond);
        if (cd.remainSecond <= 0)
        {
            activity = null;
            gameObject.SetActive(false);
        }
    }

    void OnClick()
    {
        if (activity != null)
        {
            ActivityUIOpener.GotoActivityByID(activity.ID);
        }
    }
}
