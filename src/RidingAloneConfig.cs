/// <summary>
/// The GameConfig section riding_alone: the riding dungeons' revives, which cost more with each
/// death.
/// </summary>
public class RidingAloneConfig
{
    /// <summary>
    /// Entry n is the revive's cost after n deaths; the last entry holds for more deaths.
    /// </summary>
    public int[] relive_costs { get; set; }
}
