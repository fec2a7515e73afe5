/// <summary>
/// Quest moves: walking to where a quest is done.
/// </summary>
public static class NpcQuestUI
{
    /// <summary>
    /// Walks to the NPC that takes the quest.
    /// </summary>
    public static void AutoMoveTo(QuestReference quest)
    {
        AutoMove.GotoNpc(quest.EndNpcTypeId);
    }
}
