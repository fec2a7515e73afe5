/// <summary>
/// The GameConfig section group_tree_config; the client reads none of its fields.
/// </summary>
public class GroupTreeConfig
{
}
