/// <summary>
/// The GameConfig section equip_random_cost; the client reads none of its fields.
/// </summary>
public class EquipRandomPropertyCostConfig
{
}
