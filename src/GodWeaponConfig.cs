/// <summary>
/// The GameConfig section godweapon_config; the client reads none of its fields.
/// </summary>
public class GodWeaponConfig
{
}
