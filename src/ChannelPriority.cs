/// <summary>
/// The GameConfig section channel_priority; the client reads none of its fields.
/// </summary>
public class ChannelPriority
{
}
