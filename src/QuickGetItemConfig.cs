/// <summary>
/// The GameConfig section quick_get_config; the client reads none of its fields.
/// </summary>
public class QuickGetItemConfig
{
}
