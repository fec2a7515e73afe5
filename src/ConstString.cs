/// <summary>
/// The GameConfig section strings; the client reads none of its fields.
/// </summary>
public class ConstString
{
}
