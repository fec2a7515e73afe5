/// <summary>
/// The GameConfig section pay; the client reads none of its fields.
/// </summary>
public class PayConfig
{
}
