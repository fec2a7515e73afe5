/// <summary>
/// The GameConfig section provender; the client reads none of its fields.
/// </summary>
public class ProvenderConfig
{
}
