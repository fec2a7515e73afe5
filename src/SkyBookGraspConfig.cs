/// <summary>
/// The GameConfig section sky_book_config; the client reads none of its fields.
/// </summary>
public class SkyBookGraspConfig
{
}
