/// <summary>
/// The GameConfig section active: the activity-point tasks (a name each, the same task index in every
/// period) and, for the day, the week and the month, the tasks' options and the chests.
/// </summary>
public class ActiveOptionConfig
{
    /// <summary>
    /// A task's display name; "{0}" in it takes the task's target.
    /// </summary>
    public string[] names { get; set; }

    /// <summary>
    /// The day's, the week's and the month's (ActiveDegreeType) options and chests.
    /// </summary>
    public ActiveDegreeConfig[] degrees { get; set; }
}
