/// <summary>
/// A group among the first three of a territory battle.
/// </summary>
public class TerritoryGroupRanInfo
{
    public string GroupName;
    public int Score;
    public int Rank;
}
