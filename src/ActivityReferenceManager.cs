/// <summary>
/// The activity table, and how many entries the main player has left in an activity.
/// </summary>
public class ActivityReferenceManager : ReferenceManager<ActivityReference>
{
    public ActivityReferenceManager()
        : base("Activity.txt")
    {
    }

    /// <summary>
    /// Entries left today; total is the free and paid entries a day.
    /// </summary>
    public int GetCanEnterCount(ActivityReference reference, out int total)
    {
        total = reference.FreeEnterCount + reference.PayEnterCount;
        int left = total - MainPlayer.Instance.GetActEnterCount(reference.ID);
        return left > 0 ? left : 0;
    }
}
