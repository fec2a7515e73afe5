/// <summary>
/// The GameConfig section luck_red_envelope: the rounds of the lucky red envelope each day.
/// </summary>
public class LuckRedEnvelopeConfig
{
    /// <summary>
    /// The rounds' starts, in seconds after midnight of the server's day, earliest first.
    /// </summary>
    public int[] start_times { get; set; }

    /// <summary>
    /// A round's length in seconds.
    /// </summary>
    public int duration { get; set; }
}
