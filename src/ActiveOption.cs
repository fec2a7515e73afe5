/// <summary>
/// A task of the activity points in one period: how often it counts, the points each time gives
/// (or, for a task rewarded once at its target, the points of reaching it), and where its go button
/// jumps ("type,args").
/// </summary>
public class ActiveOption
{
    public int id;
    public int activeGetMax;
    public int activeValueGet;
    public bool rewardActiveUtilMax;
    public string gotoOption = string.Empty;
}
