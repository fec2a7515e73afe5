/// <summary>
/// The GameConfig section equipEnchance_Lucky_config; the client reads none of its fields.
/// </summary>
public class EquipEnchanceLuckyConfig
{
}
