/// <summary>
/// The GameConfig section groupConfig; the client reads none of its fields.
/// </summary>
public class GroupConfig
{
}
