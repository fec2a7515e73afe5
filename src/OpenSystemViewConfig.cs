/// <summary>
/// The GameConfig section open_system_view; the client reads none of its fields.
/// </summary>
public class OpenSystemViewConfig
{
}
