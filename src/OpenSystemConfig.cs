/// <summary>
/// The GameConfig section open_system; the client reads none of its fields.
/// </summary>
public class OpenSystemConfig
{
}
