/// <summary>
/// The GameConfig section equip_quality_affect; the client reads none of its fields.
/// </summary>
public class EquipQualityAffect
{
}
