/// <summary>
/// The GameConfig section horse_equips; the client reads none of its fields.
/// </summary>
public class HorseEquips
{
}
