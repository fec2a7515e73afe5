/// <summary>
/// The GameConfig section quick_buygrids_config; the client reads none of its fields.
/// </summary>
public class QuickBuyGrids
{
}
