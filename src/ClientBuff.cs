/// <summary>
/// A buff on a role: its row in the buff table.
/// </summary>
public class ClientBuff
{
    public int refid;

    public BuffReference reference
    {
        get { return Global.buff_mgr.GetReference(refid); }
    }
}
