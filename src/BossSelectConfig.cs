/// <summary>
/// The GameConfig section boss_select; the client reads none of its fields.
/// </summary>
public class BossSelectConfig
{
}
