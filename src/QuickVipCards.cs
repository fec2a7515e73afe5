/// <summary>
/// The GameConfig section vip_cards_config; the client reads none of its fields.
/// </summary>
public class QuickVipCards
{
}
