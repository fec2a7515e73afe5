/// <summary>
/// The GameConfig section active; the client reads none of its fields.
/// </summary>
public class ActiveOptionConfig
{
}
