/// <summary>
/// An item the client knows: its row in the item table, its count, and its sn when the player holds
/// it (0 for an item only shown).
/// </summary>
public class ClientItem
{
    public int sn;
    public int refid;
    public int count;

    public ItemReference reference
    {
        get { return Global.item_mgr.GetReference(refid); }
    }

    public static ClientItem Create(int refid, int count)
    {
        return new ClientItem { refid = refid, count = count };
    }
}
