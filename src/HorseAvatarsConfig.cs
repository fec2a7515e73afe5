/// <summary>
/// The GameConfig section horse_avatar; the client reads none of its fields.
/// </summary>
public class HorseAvatarsConfig
{
}
