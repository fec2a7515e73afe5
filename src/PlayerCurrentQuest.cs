/// <summary>
/// A quest the player has accepted: whether it is completed, what is left to do, and its slot in
/// the main screen's tracker (0 for none).
/// </summary>
public class PlayerCurrentQuest
{
    public int id;
    public bool completed;
    public string desc = string.Empty;
    public int TraceIndex;

    public QuestReference Ref
    {
        get { return Global.quest_mgr.GetReference(id); }
    }

    public QuestReference Reference
    {
        get { return Ref; }
    }

    public bool WasCompleted
    {
        get { return completed; }
    }

    /// <summary>
    /// The next condition of the quest still to do.
    /// </summary>
    public QuestCompleteCondition.Base.CompleteDescInfo GetNextUnCompleteDesc()
    {
        return new QuestCompleteCondition.Base.CompleteDescInfo { Text = desc };
    }
}
