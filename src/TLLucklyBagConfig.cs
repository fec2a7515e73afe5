/// <summary>
/// The GameConfig section luckly_bag; the client reads none of its fields.
/// </summary>
public class TLLucklyBagConfig
{
}
