/// <summary>
/// The GameConfig section bloody_battle; the client reads none of its fields.
/// </summary>
public class BloodyBattleConfig
{
}
