/// <summary>
/// The GameConfig section group_territory: the territory battle.
/// </summary>
public class GroupTerritoryBattleConfig
{
    /// <summary>
    /// The seconds between two score ticks.
    /// </summary>
    public int score_time { get; set; }
}
