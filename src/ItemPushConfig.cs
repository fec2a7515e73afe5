/// <summary>
/// The GameConfig section item_push; the client reads none of its fields.
/// </summary>
public class ItemPushConfig
{
}
