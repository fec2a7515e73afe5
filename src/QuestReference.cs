/// <summary>
/// A row of the quest table.
/// </summary>
public class QuestReference : PropDefine
{
    [Editor("ID,60")]
    public int ID;
    [Editor("名字,150")]
    public string Name;
    [Editor("任务组,60", "QuestGroup")]
    public int QuestGroup;
    [Editor("任务类型,60", "TaskTypeDefine")]
    public int TaskType;
    /// <summary>
    /// NpcQuestUI.AutoMoveTo walks the player to the NPC with this id.
    /// </summary>
    [Editor("交任务NPC,60")]
    public int EndNpcTypeId;
    [Editor("最低等级,60")]
    public int MinPlayerLevel;

    /// <summary>
    /// The quest's key, the same number as ID.
    /// </summary>
    public int QuestId
    {
        get { return ID; }
    }

    public override void LoadReference(ResourceUtilReader resource_reader)
    {
        // Cells are found by column name, so column order in the table does not matter; a missing
        // column or a non-numeric cell leaves the field at 0, since TryParse writes 0 when it
        // fails.
        int.TryParse(resource_reader.GetValueByCol("ID"), out ID);
        // A missing column or a short row gives an empty name rather than null.
        Name = resource_reader.GetValueByCol("Name");
        int.TryParse(resource_reader.GetValueByCol("QuestGroup"), out QuestGroup);
        int.TryParse(resource_reader.GetValueByCol("TaskType"), out TaskType);
        int.TryParse(resource_reader.GetValueByCol("EndNpcTypeId"), out EndNpcTypeId);
        int.TryParse(resource_reader.GetValueByCol("MinPlayerLevel"), out MinPlayerLevel);
    }
}
