/// <summary>
/// The GameConfig section luck_red_envelope; the client reads none of its fields.
/// </summary>
public class LuckRedEnvelopeConfig
{
}
