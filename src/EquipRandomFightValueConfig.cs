/// <summary>
/// The GameConfig section equip_randompropertyvalue; the client reads none of its fields.
/// </summary>
public class EquipRandomFightValueConfig
{
}
