/// <summary>
/// The country war's summary: the two camps at war, its state and result, and the count-down of
/// the state in seconds.
/// </summary>
public class CountryWarLogInfo
{
    public enum WarState
    {
        WarNone,
        WarPre,
        Waring,
        WarEnd,
    }

    public enum WarResult
    {
        None,
        Draw,
        Camp1,
        Camp2,
    }

    public int camp1;
    public int camp2;
    public WarState warState;
    public WarResult warResult;
    public bool hasCountryWarAward;

    private double cdEnd;

    /// <summary>
    /// The seconds left of the state, counting down from the server's word.
    /// </summary>
    public uint cd
    {
        get
        {
            double left = cdEnd - UnityEngine.Time.realtimeSinceStartup;
            return left > 0 ? (uint)System.Math.Ceiling(left) : 0;
        }
        set { cdEnd = (double)UnityEngine.Time.realtimeSinceStartup + value; }
    }

    /// <summary>
    /// Whether the war's result has been settled.
    /// </summary>
    public bool is_end;

    /// <summary>
    /// The war has ended but the time to settle it has not.
    /// </summary>
    public bool IsBeforeEnd
    {
        get { return warState == WarState.WarEnd && !is_end; }
    }
}
