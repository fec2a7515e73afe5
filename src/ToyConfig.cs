/// <summary>
/// The GameConfig section toy_config; the client reads none of its fields.
/// </summary>
public class ToyConfig
{
}
