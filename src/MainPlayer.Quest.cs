/*
 * Keeps the accepted quests with their progress and the quest ids the player may accept, both
 * driven by server pushes. The Quests push replaces both lists. QuestAccept and QuestStatus insert
 * or replace a quest through UpdateQuest, which also takes its id out of the acceptable list.
 * QuestSubmit drops a quest, and QuestCancel drops it and makes it acceptable again. After each
 * update the handler raises a static event carrying the quest id, with Instance as the sender.
 */
using System;
using System.Collections.Generic;
using GameMessageDefine_SC;
using MsgPacket;

/// <summary>
/// The main player's quests: those accepted, with their progress, and those the player may accept.
/// </summary>
public partial class MainPlayer
{
    public class QuestEventArgs : EventArgs
    {
        public int QuestId;
    }

    public static event EventHandler<QuestEventArgs> OnQuestAcceptEvent;
    public static event EventHandler<QuestEventArgs> OnQuestStatusChangeEvent;
    public static event EventHandler<QuestEventArgs> OnQuestSubmitEvent;
    public static event EventHandler<QuestEventArgs> OnQuestCancelEvent;

    private readonly List<PlayerCurrentQuest> currentQuests = new List<PlayerCurrentQuest>();
    /// <summary>
    /// The Quests push assigns a new list here, so a reference taken earlier no longer follows
    /// updates.
    /// </summary>
    public List<int> AcceptableQuests = new List<int>();

    /// <summary>
    /// The accepted quests, by quest id.
    /// </summary>
    public IEnumerable<PlayerCurrentQuest> GetSortCurrentQuestList()
    {
        // Sorts a copy so the stored order stays as it is; UpdateQuest appends, so the stored list
        // runs in arrival order.
        List<PlayerCurrentQuest> sorted = new List<PlayerCurrentQuest>(currentQuests);
        sorted.Sort((a, b) => a.id.CompareTo(b.id));
        return sorted;
    }

    public PlayerCurrentQuest GetCurrentQuest(int questId)
    {
        // The first quest with this id, or null.
        return currentQuests.Find(q => q.id == questId);
    }

    public bool IsQuestAlreadyAccepted(int questId)
    {
        return GetCurrentQuest(questId) != null;
    }

    /// <summary>
    /// Puts the quest in a slot of the tracker (1 to 3); 0 takes it out.
    /// </summary>
    public void RequestQuestTrace(int questId, int index)
    {
        using (Request request = new Request("RequestQuestTrace"))
        {
            request.Set("quest", questId).Set("index", index).Send();
        }
    }

    /// <summary>
    /// Does nothing when there are no subscribers.
    /// </summary>
    private static void RaiseQuest(EventHandler<QuestEventArgs> handler, int questId)
    {
        if (handler != null)
        {
            handler(Instance, new QuestEventArgs { QuestId = questId });
        }
    }

    /// <summary>
    /// Removes any entry with the same id before appending, so a replaced quest moves to the end.
    /// Remove on the acceptable list drops only the first occurrence of the id.
    /// </summary>
    private static void UpdateQuest(PlayerCurrentQuest quest)
    {
        Instance.currentQuests.RemoveAll(q => q.id == quest.id);
        Instance.currentQuests.Add(quest);
        Instance.AcceptableQuests.Remove(quest.id);
    }

    private static void RegisterQuestHandlers()
    {
        MessageHandlers.Register("Quests", m =>
        {
            Instance.currentQuests.Clear();
            Instance.currentQuests.AddRange(MessageHandlers.Read<List<PlayerCurrentQuest>>(m, "current"));
            Instance.AcceptableQuests = MessageHandlers.Read<List<int>>(m, "acceptable");
        });
        MessageHandlers.Register("QuestAccept", m =>
        {
            PlayerCurrentQuest quest = MessageHandlers.Read<PlayerCurrentQuest>(m, "quest");
            UpdateQuest(quest);
            RaiseQuest(OnQuestAcceptEvent, quest.id);
        });
        MessageHandlers.Register("QuestStatus", m =>
        {
            PlayerCurrentQuest quest = MessageHandlers.Read<PlayerCurrentQuest>(m, "quest");
            PlayerCurrentQuest held = Instance.GetCurrentQuest(quest.id);
            // The trace slot is set only on this client, so the slot of the quest already held is
            // carried over to the new copy; a quest not yet held starts untraced at 0.
            quest.TraceIndex = held == null ? 0 : held.TraceIndex;
            UpdateQuest(quest);
            RaiseQuest(OnQuestStatusChangeEvent, quest.id);
        });
        MessageHandlers.Register("QuestSubmit", m =>
        {
            // A submitted quest does not go back to the acceptable list.
            Instance.currentQuests.RemoveAll(q => q.id == (int)m["quest"]);
            RaiseQuest(OnQuestSubmitEvent, (int)m["quest"]);
        });
        MessageHandlers.Register("QuestCancel", m =>
        {
            Instance.currentQuests.RemoveAll(q => q.id == (int)m["quest"]);
            // Added without a check, so an id already in the list appears twice.
            Instance.AcceptableQuests.Add((int)m["quest"]);
            RaiseQuest(OnQuestCancelEvent, (int)m["quest"]);
        });
    }
}
