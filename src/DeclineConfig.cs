/// <summary>
/// The GameConfig section decline; the client reads none of its fields.
/// </summary>
public class DeclineConfig
{
}
