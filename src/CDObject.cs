using UnityEngine;

/// <summary>
/// A count-down of whole seconds that runs in real time from its creation.
/// </summary>
public class CDObject
{
    private readonly int seconds;
    private readonly float startTime;

    public CDObject(int seconds)
    {
        this.seconds = seconds;
        startTime = Time.realtimeSinceStartup;
    }

    public int remainSecond
    {
        get
        {
            int left = seconds - (int)(Time.realtimeSinceStartup - startTime);
            return left > 0 ? left : 0;
        }
    }
}
