/// <summary>
/// The GameConfig section cost_amount_award; the client reads none of its fields.
/// </summary>
public class CostAmountConfig
{
}
