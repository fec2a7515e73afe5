/// <summary>
/// The GameConfig section special_system_open; the client reads none of its fields.
/// </summary>
public class SpcecialSystemOpen
{
}
