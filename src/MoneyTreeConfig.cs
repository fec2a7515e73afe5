/// <summary>
/// The GameConfig section money_tree; the client reads none of its fields.
/// </summary>
public class MoneyTreeConfig
{
}
