/// <summary>
/// The GameConfig section group_pray; the client reads none of its fields.
/// </summary>
public class GroupPrayConfig
{
}
