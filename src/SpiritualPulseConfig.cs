/// <summary>
/// The GameConfig section spiritual_pulse; the client reads none of its fields.
/// </summary>
public class SpiritualPulseConfig
{
}
