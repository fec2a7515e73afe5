using System.Collections.Generic;

/// <summary>
/// The servers that have an announcement, as the server tells at login.
/// </summary>
public class ServerAnnounced
{
    public List<int> servers = new List<int>();

    public bool HasAnnounced(int serverId)
    {
        return servers.Contains(serverId);
    }
}
