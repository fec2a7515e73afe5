using UnityEngine;

/// <summary>
/// The game's clock, from the engine's frame time.
/// </summary>
public static class GameTimer
{
    /// <summary>
    /// Milliseconds of game time.
    /// </summary>
    public static int mtime
    {
        get { return (int)(Time.time * 1000f); }
    }

    /// <summary>
    /// Seconds of game time.
    /// </summary>
    public static float time
    {
        get { return Time.time; }
    }

    /// <summary>
    /// Whether less than duration seconds have passed since start.
    /// </summary>
    public static bool Within(float start, float duration)
    {
        return time - start < duration;
    }

    /// <summary>
    /// A count of seconds as "mm:ss", or "hh:mm:ss" from an hour up.
    /// </summary>
    public static string GetTimeString(int seconds)
    {
        if (seconds < 0)
        {
            seconds = 0;
        }
        if (seconds >= 3600)
        {
            return string.Format("{0:00}:{1:00}:{2:00}", seconds / 3600, seconds / 60 % 60, seconds % 60);
        }
        return string.Format("{0:00}:{1:00}", seconds / 60, seconds % 60);
    }
}
