/// <summary>
/// The GameConfig section cost_amount; the client reads none of its fields.
/// </summary>
public class TLCostAmountArrayConfig
{
}
