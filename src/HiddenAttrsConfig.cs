/// <summary>
/// The GameConfig section hidden_attr_config; the client reads none of its fields.
/// </summary>
public class HiddenAttrsConfig
{
}
