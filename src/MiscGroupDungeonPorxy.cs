/// <summary>
/// The group dungeon's goals (Global.config.group_dungeon_config).
/// </summary>
public static class MiscGroupDungeonPorxy
{
    public static GroupDungeonConfig config
    {
        get { return Global.config.group_dungeon_config; }
    }

    public static int GetGatherItemCount()
    {
        return config.GatItems == null ? 0 : config.GatItems.Length;
    }
}
