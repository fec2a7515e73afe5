/// <summary>
/// An office of the country and the player holding it.
/// </summary>
public class OfficialPosition
{
    public int player_sn;
    public string name;
    public int op_id;

    /// <summary>
    /// The holder's occupation (GeneralOccupation).
    /// </summary>
    public int occupation;
}
