/// <summary>
/// The GameConfig section star_soul_cost; the client reads none of its fields.
/// </summary>
public class StarSoulCostConfig
{
}
