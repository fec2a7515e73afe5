/// <summary>
/// The GameConfig section hp_bottle; the client reads none of its fields.
/// </summary>
public class HpBottleConfig
{
}
