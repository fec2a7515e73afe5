using UnityEngine;

/// <summary>
/// An event icon of the city's icon drop-down: its target shows while its event is open, and it may
/// glow when something waits in it.
/// </summary>
public class RewardType : MonoBehaviour
{
    public GameObject Target;
    public UILabel NameLabel;

    /// <summary>
    /// Whether the icon glows.
    /// </summary>
    public virtual bool ShowMark()
    {
        return false;
    }

    public bool IsTargetActive()
    {
        return Target != null && Target.activeSelf;
    }

    /// <summary>
    /// What waits in the icon, for the drop-down's count: one while it glows.
    /// </summary>
    public virtual int GetCount()
    {
        return ShowMark() ? 1 : 0;
    }
}
