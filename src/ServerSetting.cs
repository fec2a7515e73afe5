using System.IO;
using UnityEngine;

/// <summary>
/// Where this client finds its game server and what it is, from ServerSetting.txt in the streaming
/// assets: host and port, the account, the edition, the server id, and the pay balance service.
/// </summary>
public class ServerSetting
{
    public string host;
    public int port;
    public string account;
    public int edition_type;
    public int server_id;
    public string balance_url;

    public static ServerSetting Current = new ServerSetting();

    public static void Load()
    {
        Current = (ServerSetting)LoadtextInMobile.JsonReader<ServerSetting>(Path.Combine(Application.streamingAssetsPath, "ServerSetting.txt"));
        Global.edition_type = Current.edition_type;
        Global.server_id = Current.server_id;
    }
}
