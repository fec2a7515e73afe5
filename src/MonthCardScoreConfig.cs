/// <summary>
/// The GameConfig section monthcardscore_config; the client reads none of its fields.
/// </summary>
public class MonthCardScoreConfig
{
}
