/// <summary>
/// The GameConfig section horse_equip_show; the client reads none of its fields.
/// </summary>
public class HorseEquipShowConfig
{
}
