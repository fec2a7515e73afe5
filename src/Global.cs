using System;
using System.IO;
using System.Xml.Serialization;
using ICSharpCode.SharpZipLib.GZip;
using UnityEngine;

/// <summary>
/// The game's shared data: the config, the reference tables, and what the settings and the server
/// say about this client (edition, server id, cross server).
/// </summary>
public static class Global
{
    /// <summary>
    /// Editions whose effects differ; edition_type holds one of these numbers.
    /// </summary>
    public enum Type
    {
        Normal = 0,
        NCAW = 1,
        TPNCAW = 3,
    }

    public static GameConfig config = new GameConfig();
    public static ReferenceManager<ItemReference> item_mgr;
    public static ActivityReferenceManager activity_mgr;
    public static ReferenceManager<MapReference> mapr_mgr;
    public static ReferenceManager<RoleReference> role_mgr;
    public static ReferenceManager<QuestReference> quest_mgr;
    public static ReferenceManager<MapObjectReference> mapobj_r_mgr;
    public static ReferenceManager<BuffReference> buff_mgr;
    public static ReferenceManager<SkyBookReference> skybook_mgr;
    public static ReferenceManager<BaseRoleConfig> appearance_mgr;

    public static int edition_type;
    public static int server_id;
    public static bool InCrossServer;
    public static ServerAnnounced server_announced = new ServerAnnounced();

    /// <summary>
    /// Seconds since 1970 (UTC), as the pay services sign their requests.
    /// </summary>
    public static long TimeTick
    {
        get { return DateTimeOffset.UtcNow.ToUnixTimeSeconds(); }
    }

    /// <summary>
    /// Reads GameConfig.xml (gzipped or plain) and the reference tables from the streaming assets.
    /// </summary>
    public static void Load()
    {
        config = LoadConfig(Path.Combine(Application.streamingAssetsPath, "GameConfig.xml"));
        item_mgr = new ReferenceManager<ItemReference>("Item.txt");
        activity_mgr = new ActivityReferenceManager();
        mapr_mgr = new ReferenceManager<MapReference>("Map.txt");
        role_mgr = new ReferenceManager<RoleReference>("Role.txt");
        quest_mgr = new ReferenceManager<QuestReference>("Quest.txt");
        mapobj_r_mgr = new ReferenceManager<MapObjectReference>("MapObject.txt");
        buff_mgr = new ReferenceManager<BuffReference>("Buff.txt");
        skybook_mgr = new ReferenceManager<SkyBookReference>("SkyBook.txt");
        appearance_mgr = new ReferenceManager<BaseRoleConfig>("RoleAppearance.txt");
    }

    public static GameConfig LoadConfig(string path)
    {
        byte[] bytes = File.ReadAllBytes(path);
        Stream stream = new MemoryStream(bytes);
        // A gzip stream starts with the bytes 1f 8b.
        if (bytes.Length > 1 && bytes[0] == 0x1f && bytes[1] == 0x8b)
        {
            stream = new GZipInputStream(stream);
        }
        using (stream)
        {
            return (GameConfig)new XmlSerializer(typeof(GameConfig)).Deserialize(stream);
        }
    }
}
