using System;
using System.Collections.Generic;
using GameMessageDefine_SC;
using LitJson;
using UnityEngine;

/// <summary>
/// The map the player is on and the roles on it. The server's map-change push moves the player:
/// the map is loaded and the scene's objects hear OnLevelWasLoaded.
/// </summary>
public static class World
{
    public enum DungeonResultUIType
    {
        sword_pool = 1,
    }

    /// <summary>
    /// The result windows of the dungeons, by dungeon result type; the server's dungeon result
    /// opens the window of its type.
    /// </summary>
    public static class DungeonResultUIOpener
    {
        private static readonly Dictionary<int, Action<int>> openers = new Dictionary<int, Action<int>>();

        public static void RegisterOpener(int type, Action<int> opener)
        {
            openers[type] = opener;
        }

        public static void Open(int type)
        {
            Action<int> opener;
            if (openers.TryGetValue(type, out opener))
            {
                opener(type);
            }
        }
    }

    public static MapReference currentMap;
    public static int lastMapRefid;

    /// <summary>
    /// A map's states by index (a level reached, a wave), as the server pushes them.
    /// </summary>
    public static event Action<int, int> MapStateChanged;

    private static readonly Dictionary<int, int> mapStates = new Dictionary<int, int>();
    private static readonly Dictionary<int, ClientRole> roles = new Dictionary<int, ClientRole>();
    private static readonly Dictionary<int, RoleObject> roleObjects = new Dictionary<int, RoleObject>();

    public static int currentMapRefid
    {
        get { return currentMap == null ? 0 : currentMap.ID; }
    }

    private static bool IsType(int type)
    {
        return currentMap != null && currentMap.Type == type;
    }

    public static bool IsCity() { return IsType(MapType.CITY) || IsType(MapType.BORN_CITY); }
    public static bool IsBorder() { return IsType(MapType.BORDER); }
    public static bool IsDungeon() { return IsType(MapType.DUNGEON); }
    public static bool IsBattleField() { return IsType(MapType.BATTLEFIELD); }
    public static bool IsCountryWar() { return IsType(MapType.COUNTRY_WAR); }
    public static bool IsCountryMelee() { return IsType(MapType.COUNTRY_MELEE); }

    /// <summary>
    /// A map of the open world: a city or the border, where no dungeon or battle rules apply.
    /// </summary>
    public static bool IsNormal() { return IsCity() || IsBorder(); }

    public static int GetMapState(int index)
    {
        int state;
        mapStates.TryGetValue(index, out state);
        return state;
    }

    /// <summary>
    /// The main player, or a role on the map, by its sn; null when it is not known.
    /// </summary>
    public static ClientRole GetRole(int sn)
    {
        if (sn == MainPlayer.Instance.Sn)
        {
            return MainPlayer.Instance;
        }
        ClientRole role;
        roles.TryGetValue(sn, out role);
        return role;
    }

    /// <summary>
    /// The role's object in the scene, by the role's sn; null when it has none.
    /// </summary>
    public static RoleObject GetRoleObject(int sn)
    {
        RoleObject role;
        roleObjects.TryGetValue(sn, out role);
        return role;
    }

    /// <summary>
    /// Moves the main player to the map: the roles of the last map go, the player's own role
    /// object is made again, the level loads and the main screen sets itself up for the map.
    /// </summary>
    public static void EnterMap(int mapId)
    {
        lastMapRefid = currentMapRefid;
        currentMap = Global.mapr_mgr.GetReference(mapId);
        mapStates.Clear();
        foreach (RoleObject role in roleObjects.Values)
        {
            if (role != null)
            {
                UnityEngine.Object.Destroy(role.gameObject);
            }
        }
        roles.Clear();
        roleObjects.Clear();
        RoleObject player = RoleObject.Create(MainPlayer.Instance);
        player.gameObject.AddComponent<MainPlayControl>();
        roleObjects[MainPlayer.Instance.Sn] = player;
        Application.LoadLevel(mapId);
        if (MianFaceUI.instance_ != null)
        {
            MianFaceUI.instance_.OnDetailUIAfterLoadLevel();
        }
    }

    private static void RoleAppear(JsonData m)
    {
        ClientRole role = new ClientRole();
        role.Sn = (int)m["sn"];
        role.Name = (string)m["name"];
        role.RoleRef = Global.role_mgr.GetReference((int)m["role"]);
        string kind = (string)m["kind"];
        role.IsPlayer = kind == "player";
        role.IsNpc = kind == "npc";
        role.IsMonster = kind == "monster";
        role.StateDead = (bool)m["dead"];
        role.SetBaseProperty((int)PropertyDefine.TYPE.HP, (int)m["hp"]);
        role.SetBaseProperty((int)PropertyDefine.TYPE.MAXHP, (int)m["maxhp"]);
        roles[role.Sn] = role;
        roleObjects[role.Sn] = RoleObject.Create(role);
    }

    public static void RegisterHandlers()
    {
        MessageHandlers.Register("EnterMap", m =>
        {
            Global.InCrossServer = m.Keys.Contains("cross") && (bool)m["cross"];
            EnterMap((int)m["map"]);
        });
        MessageHandlers.Register("RoleAppear", RoleAppear);
        MessageHandlers.Register("RoleLeave", m =>
        {
            int sn = (int)m["sn"];
            RoleObject role = GetRoleObject(sn);
            if (role != null)
            {
                UnityEngine.Object.Destroy(role.gameObject);
            }
            roles.Remove(sn);
            roleObjects.Remove(sn);
        });
        MessageHandlers.Register("RoleMove", m => GetRoleObject((int)m["sn"]).SetMoving((bool)m["moving"]));
        MessageHandlers.Register("RoleSkill", m => GetRoleObject((int)m["sn"]).Animator.StartMotion((string)m["skill"], 1, WrapMode.Once, false));
        MessageHandlers.Register("RoleRide", m => GetRoleObject((int)m["sn"]).SetRide((int)m["mount"]));
        MessageHandlers.Register("MapState", m =>
        {
            mapStates[(int)m["index"]] = (int)m["state"];
            if (MapStateChanged != null)
            {
                MapStateChanged((int)m["index"], (int)m["state"]);
            }
        });
    }
}
