/// <summary>
/// The lucky red envelope's rounds (Global.config.luck_red_envelope) on the server's clock.
/// </summary>
public static class LuckRedEnvelopeProxy
{
    private static LuckRedEnvelopeConfig config
    {
        get { return Global.config.luck_red_envelope; }
    }

    private static int SecondsOfDay
    {
        get { return (int)XYTime.ServerTime.TimeOfDay.TotalSeconds; }
    }

    /// <summary>
    /// The round running now; -1 between rounds.
    /// </summary>
    public static int GetCurTimes()
    {
        int now = SecondsOfDay;
        for (int i = 0; config.start_times != null && i < config.start_times.Length; i++)
        {
            if (now >= config.start_times[i] && now < config.start_times[i] + config.duration)
            {
                return i;
            }
        }
        return -1;
    }

    /// <summary>
    /// Whether the next round is being prepared: no round runs now.
    /// </summary>
    public static bool IsPrepareTime()
    {
        return GetCurTimes() < 0;
    }

    /// <summary>
    /// Seconds until the running round ends, or until the next round starts; 0 when no round is
    /// left today.
    /// </summary>
    public static int GetNextActTime()
    {
        int now = SecondsOfDay;
        int current = GetCurTimes();
        if (current >= 0)
        {
            return config.start_times[current] + config.duration - now;
        }
        for (int i = 0; config.start_times != null && i < config.start_times.Length; i++)
        {
            if (config.start_times[i] > now)
            {
                return config.start_times[i] - now;
            }
        }
        return 0;
    }
}
