/// <summary>
/// The GameConfig section levelfund_config; the client reads none of its fields.
/// </summary>
public class LevelFundConfig
{
}
