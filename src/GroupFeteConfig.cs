/// <summary>
/// The GameConfig section group_fete; the client reads none of its fields.
/// </summary>
public class GroupFeteConfig
{
}
