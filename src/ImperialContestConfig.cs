/// <summary>
/// The GameConfig section imperial_contest; the client reads none of its fields.
/// </summary>
public class ImperialContestConfig
{
}
