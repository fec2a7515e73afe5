/// <summary>
/// A row of the role table: players' forms, NPCs and monsters.
/// </summary>
public class RoleReference : PropDefine
{
    [Editor("ID,60")]
    public int ID;
    [Editor("名字,100")]
    public string Name;
    [Editor("头像,150")]
    public string Icon;
    [Editor("怪物类型,60", "MonsterType")]
    public int monster_type;
    [Editor("外观,60")]
    public int apprid;
    [Editor("AI物件,60")]
    public bool isObjectAI;

    /// <summary>
    /// Each field is read from its column by name; int.TryParse sets the field to 0 when the cell
    /// is empty or not an integer.
    /// </summary>
    public override void LoadReference(ResourceUtilReader resource_reader)
    {
        int.TryParse(resource_reader.GetValueByCol("ID"), out ID);
        Name = resource_reader.GetValueByCol("Name");
        Icon = resource_reader.GetValueByCol("Icon");
        int.TryParse(resource_reader.GetValueByCol("monster_type"), out monster_type);
        int.TryParse(resource_reader.GetValueByCol("apprid"), out apprid);
        // Only the exact text "1" sets the flag; any other cell, an empty one included, leaves it
        // false.
        isObjectAI = resource_reader.GetValueByCol("isObjectAI") == "1";
    }
}
