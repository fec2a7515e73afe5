using System;
using System.Collections.Generic;
using GameMessageDefine_SC;
using LitJson;
using MsgPacket;

/// <summary>
/// The player of this client. The server's login answer fills it, its pushes keep it current, and
/// each request sends one message; the answer's handler updates the state and raises the event the
/// panels listen to. The features' members are in the partial files MainPlayer.*.cs.
/// </summary>
public partial class MainPlayer : ClientRole
{
    public static readonly MainPlayer Instance = new MainPlayer();

    public static event Action AmountChangedEvent;
    public static event Action<int, int> OnEvent_ActiveEnterCount;
    public static event Action<int, int> OnEvent_CountryCount;

    /// <summary>
    /// The account this client logged in with.
    /// </summary>
    public string Account = string.Empty;

    private readonly Dictionary<int, int> actEnterCounts = new Dictionary<int, int>();
    private readonly Dictionary<int, int> countryEnterCounts = new Dictionary<int, int>();
    private readonly Dictionary<int, int> playerEnterCounts = new Dictionary<int, int>();

    private MainPlayer()
    {
        IsPlayer = true;
        RegBasePropertyHandler(OnAmountProperty, (int)PropertyDefine.TYPE.AMOUNT);
        RegBasePropertyHandler(OnMeleeAwardClaimed, (int)PropertyDefine.TYPE.COUNTRY_MELEE_AWARD);
    }

    public int amount { get { return GetBaseProperty((int)PropertyDefine.TYPE.AMOUNT); } }
    public int Money { get { return GetBaseProperty((int)PropertyDefine.TYPE.MONEY); } }

    /// <summary>
    /// Whether the player has this much gold.
    /// </summary>
    public bool AmountIsEnough(int cost)
    {
        return amount >= cost;
    }

    /// <summary>
    /// Whether the player has this much money.
    /// </summary>
    public bool MoneyIsEnough(int cost)
    {
        return Money >= cost;
    }

    private static void OnAmountProperty(ClientRole role, int type, object oldValue)
    {
        if (AmountChangedEvent != null)
        {
            AmountChangedEvent();
        }
    }

    /// <summary>
    /// Today's entries into an activity.
    /// </summary>
    public int GetActEnterCount(int activityId)
    {
        return Count(actEnterCounts, activityId);
    }

    /// <summary>
    /// Today's uses of a country power or award (ActivityEnterNumType).
    /// </summary>
    public int GetCountryEnterCount(int type)
    {
        return Count(countryEnterCounts, type);
    }

    /// <summary>
    /// How often the player has done a thing, such as entering the game (1).
    /// </summary>
    public int GetPlayerEnterCount(int type)
    {
        return Count(playerEnterCounts, type);
    }

    private static int Count(Dictionary<int, int> counts, int key)
    {
        int count;
        counts.TryGetValue(key, out count);
        return count;
    }

    /// <summary>
    /// Fills the player from the server's description of it: sn, name and base properties.
    /// </summary>
    public void Load(JsonData player)
    {
        Sn = (int)player["sn"];
        Name = (string)player["name"];
        RoleRef = Global.role_mgr.GetReference((int)player["role"]);
        JsonData props = player["props"];
        foreach (string key in props.Keys)
        {
            SetBaseProperty(int.Parse(key), (int)props[key]);
        }
    }

    private static void Fire<T1, T2>(Action<T1, T2> handler, T1 a, T2 b)
    {
        if (handler != null)
        {
            handler(a, b);
        }
    }

    /// <summary>
    /// Registers the handlers of the server's messages about the player.
    /// </summary>
    public static void RegisterHandlers()
    {
        RegisterRechargeHandlers();
        RegisterCountryHandlers();
        RegisterWarHandlers();
        RegisterDungeonHandlers();
        RegisterActiveHandlers();
        RegisterActivityHandlers();
        RegisterRewardHandlers();
        RegisterBagHandlers();
        RegisterVipHandlers();
        RegisterSkyBookHandlers();
        RegisterMainFaceHandlers();
        RegisterQuestHandlers();
        RegisterTeamHandlers();
        MessageHandlers.Register("Property", m =>
        {
            ClientRole role = World.GetRole((int)m["sn"]);
            if (role != null)
            {
                role.SetBaseProperty((int)m["type"], (int)m["value"]);
            }
        });
        MessageHandlers.Register("ActEnterCount", m =>
        {
            Instance.actEnterCounts[(int)m["activity"]] = (int)m["count"];
            Fire(OnEvent_ActiveEnterCount, (int)m["activity"], (int)m["count"]);
        });
        MessageHandlers.Register("CountryCount", m =>
        {
            Instance.countryEnterCounts[(int)m["type"]] = (int)m["count"];
            Fire(OnEvent_CountryCount, (int)m["type"], (int)m["count"]);
        });
        MessageHandlers.Register("PlayerEnterCount", m => Instance.playerEnterCounts[(int)m["type"]] = (int)m["count"]);
    }
}
