/// <summary>
/// The activity points' tasks and chests.
/// </summary>
public static class ActiveObject
{
    /// <summary>
    /// The chests of a period.
    /// </summary>
    public const int kcmax = 3;

    public static string GetItemActiveDisplay(int index)
    {
        return Global.config.active.names[index];
    }
}
