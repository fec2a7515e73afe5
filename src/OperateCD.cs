using System.Collections.Generic;

/// <summary>
/// Rate limits by key: an operation may run at most once an interval.
/// </summary>
public static class OperateCD
{
    private static readonly Dictionary<string, int> lastTimes = new Dictionary<string, int>();

    /// <summary>
    /// True, and the interval starts again, when ms milliseconds have passed since the key last
    /// answered true, or it never did.
    /// </summary>
    public static bool IsOperate(string key, float ms = 1000f)
    {
        int now = GameTimer.mtime;
        int last;
        if (lastTimes.TryGetValue(key, out last) && now - last < ms)
        {
            return false;
        }
        lastTimes[key] = now;
        return true;
    }
}
