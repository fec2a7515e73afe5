using MsgPacket;

/// <summary>
/// Asks the server for another player's details.
/// </summary>
public static class QueryPlayer
{
    public static void SendQuery(int sn)
    {
        using (Request request = new Request("QueryPlayer"))
        {
            request.Set("sn", sn).Send();
        }
    }
}
