/// <summary>
/// A row of the map table: the map's type (MapType), its entry level and its revive rules.
/// </summary>
public class MapReference : PropDefine
{
    [Editor("ID,60")]
    public int ID;
    [Editor("名字,100")]
    public string Name;
    [Editor("类型,60", "MapType")]
    public int Type;
    [Editor("最低等级,60")]
    public int NeedLevelMin;
    [Editor("复活元宝,60")]
    public int ReliveCost;
    [Editor("复活倒计时,60")]
    public int ReliveCountDown;
    [Editor("完成条件,200")]
    public string CompleteCondition1;

    /// <summary>
    /// What the map is for: "world_boss", "warlords", "riding", ... (MiscDungeon); empty for a
    /// plain map.
    /// </summary>
    [Editor("玩法,100")]
    public string Kind;
    [Editor("隐藏任务追踪,60")]
    public bool HideTrace;

    public override void LoadReference(ResourceUtilReader resource_reader)
    {
        int.TryParse(resource_reader.GetValueByCol("ID"), out ID);
        Name = resource_reader.GetValueByCol("Name");
        int.TryParse(resource_reader.GetValueByCol("Type"), out Type);
        int.TryParse(resource_reader.GetValueByCol("NeedLevelMin"), out NeedLevelMin);
        int.TryParse(resource_reader.GetValueByCol("ReliveCost"), out ReliveCost);
        int.TryParse(resource_reader.GetValueByCol("ReliveCountDown"), out ReliveCountDown);
        CompleteCondition1 = resource_reader.GetValueByCol("CompleteCondition1");
        Kind = resource_reader.GetValueByCol("Kind");
        HideTrace = resource_reader.GetValueByCol("HideTrace") == "1";
    }
}
