/// <summary>
/// The GameConfig section equip_quality; the client reads none of its fields.
/// </summary>
public class EquipQualityLevelUpCostConfig
{
}
