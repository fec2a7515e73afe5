/// <summary>
/// The GameConfig section fight_value_config; the client reads none of its fields.
/// </summary>
public class FightValueParamConfig
{
}
