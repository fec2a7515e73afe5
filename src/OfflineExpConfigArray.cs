/// <summary>
/// The GameConfig section offlineExp_config; the client reads none of its fields.
/// </summary>
public class OfflineExpConfigArray
{
}
