/// <summary>
/// The GameConfig section horse_cost; the client reads none of its fields.
/// </summary>
public class HorseCostConfig
{
}
