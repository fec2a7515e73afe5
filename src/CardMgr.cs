/// <summary>
/// The GameConfig section card_mgr; the client reads none of its fields.
/// </summary>
public class CardMgr
{
}
