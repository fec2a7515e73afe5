/// <summary>
/// The GameConfig section mars_tower; the client reads none of its fields.
/// </summary>
public class MarsTowerConfig
{
}
