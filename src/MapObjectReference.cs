/// <summary>
/// A row of the map object table: things placed on maps that a player gathers or meets.
/// </summary>
public class MapObjectReference : PropDefine
{
    [Editor("ID,60")]
    public int ID;
    [Editor("名字,100")]
    public string Name;

    public override void LoadReference(ResourceUtilReader resource_reader)
    {
        int.TryParse(resource_reader.GetValueByCol("ID"), out ID);
        Name = resource_reader.GetValueByCol("Name");
    }
}
