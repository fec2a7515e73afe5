/// <summary>
/// The GameConfig section boat_arrow; the client reads none of its fields.
/// </summary>
public class BoatArrowConfig
{
}
