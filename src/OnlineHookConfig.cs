/// <summary>
/// The GameConfig section online_hook_conf; the client reads none of its fields.
/// </summary>
public class OnlineHookConfig
{
}
