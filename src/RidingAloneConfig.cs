/// <summary>
/// The GameConfig section riding_alone; the client reads none of its fields.
/// </summary>
public class RidingAloneConfig
{
}
