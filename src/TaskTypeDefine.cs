/// <summary>
/// The kinds of quests (QuestReference.TaskType).
/// </summary>
public static class TaskTypeDefine
{
    public const int Normal = 0;
    public const int GroupTask = 1;
    public const int KingDie = 2;
}
