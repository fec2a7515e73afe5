using System;

/// <summary>
/// The server's time: the client's clock plus the difference the server told at login.
/// </summary>
public static class XYTime
{
    /// <summary>
    /// Server seconds minus client seconds.
    /// </summary>
    public static long DeltaOfServerAndClient;

    public static long ClientUtcSeconds
    {
        get { return DateTimeOffset.UtcNow.ToUnixTimeSeconds(); }
    }

    /// <summary>
    /// The server's time in seconds since 1970.
    /// </summary>
    public static uint ServerTick
    {
        get { return (uint)(ClientUtcSeconds + DeltaOfServerAndClient); }
    }

    public static DateTime ServerTime
    {
        get { return DateTime.Now.AddSeconds(DeltaOfServerAndClient); }
    }

    public static DateTime Now
    {
        get { return ServerTime; }
    }

    /// <summary>
    /// Sets the difference from the server's time in seconds since 1970.
    /// </summary>
    public static void SetServerTick(long serverSeconds)
    {
        DeltaOfServerAndClient = serverSeconds - ClientUtcSeconds;
    }

    public static string StandardTimeString(DateTime time, string format)
    {
        return time.ToString(format);
    }

    /// <summary>
    /// A count of seconds as "hh:mm:ss".
    /// </summary>
    public static string GetCountDownHourStr(uint seconds)
    {
        return string.Format("{0:00}:{1:00}:{2:00}", seconds / 3600, seconds / 60 % 60, seconds % 60);
    }

    /// <summary>
    /// A count of seconds as "mm:ss".
    /// </summary>
    public static string GetCountDownMinuteStr(uint seconds)
    {
        return string.Format("{0:00}:{1:00}", seconds / 60, seconds % 60);
    }

    /// <summary>
    /// A count of seconds as minutes and seconds, in words.
    /// </summary>
    public static string GetMinuteStr(uint seconds)
    {
        return ErrorCodes.GetTextFormat(ErrorCodes.COMMON_MINUTE_SECOND, seconds / 60, seconds % 60);
    }
}
