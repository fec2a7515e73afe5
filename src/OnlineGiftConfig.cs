/// <summary>
/// The GameConfig section online_gift; the client reads none of its fields.
/// </summary>
public class OnlineGiftConfig
{
}
