/// <summary>
/// The GameConfig section equip_recast_get; the client reads none of its fields.
/// </summary>
public class EquipRecastGetConfig
{
}
