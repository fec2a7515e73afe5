/// <summary>
/// The GameConfig section group_territory; the client reads none of its fields.
/// </summary>
public class GroupTerritoryBattleConfig
{
}
