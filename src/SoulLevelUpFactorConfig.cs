/// <summary>
/// The GameConfig section soullevelup_config; the client reads none of its fields.
/// </summary>
public class SoulLevelUpFactorConfig
{
}
