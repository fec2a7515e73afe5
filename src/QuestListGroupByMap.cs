using System.Collections.Generic;

/// <summary>
/// The quests of a kind, as the quest window lists them: the accepted ones, or those the player may
/// accept.
/// </summary>
public class QuestListGroupByMap
{
    public enum Kind
    {
        Accepted,
        Unaccepted,
    }

    public class Info
    {
        public QuestReference Ref;
    }

    private readonly Kind kind;

    public QuestListGroupByMap(Kind kind, bool groupByMap)
    {
        this.kind = kind;
    }

    public List<Info> GetInfoList()
    {
        List<Info> list = new List<Info>();
        if (kind == Kind.Unaccepted)
        {
            foreach (int id in MainPlayer.Instance.AcceptableQuests)
            {
                list.Add(new Info { Ref = Global.quest_mgr.GetReference(id) });
            }
        }
        else
        {
            foreach (PlayerCurrentQuest quest in MainPlayer.Instance.GetSortCurrentQuestList())
            {
                list.Add(new Info { Ref = quest.Ref });
            }
        }
        return list;
    }
}
