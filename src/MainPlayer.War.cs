/*
 * Holds the main player's country war and nation melee state and sends its requests. Each request
 * method sends one message by name. The handlers in RegisterWarHandlers store summaries, crystal
 * state, ranks and shop cooldowns on Instance, then raise the matching static event, some with the
 * stored object as argument. Log lists, battle info and end info go to listeners without being
 * stored. The Fire helpers raise an event only when it has subscribers, and the other partial
 * files use them too.
 */
using System;
using GameMessageDefine_SC;
using MsgPacket;

/// <summary>
/// The main player's country war and nation melee: the summaries, the battle's pushes, the results
/// and the shops.
/// </summary>
public partial class MainPlayer
{
    public static event Action OnEventWarSummary;
    public static event Action OnEventCountryWarCrystalHP;
    public static event Action OnEventCountryWarEnd;
    public static event Action OnEventCountryWarShopBuyItem;
    public static event Action<CountryMeleeLogInfo> OnCountryMeleeLogInfo;
    public static event Action<CountryMeleeLogList> OnCountryMeleeLogList;
    public static event Action<CountryMeleeBattleInfo> OnCountryMeleeBattleInfo;
    public static event Action<CountryMeleeMyRank> OnCountryMeleeMyRank;
    public static event Action<CountryMeleeEndInfo> OnCountryMeleeEndInfo;
    public static event Action<CountryMeleeItemCD> OnCountryMeleeItemCD;

    /// <summary>
    /// The last war summary; null until the server sends one.
    /// </summary>
    public CountryWarLogInfo warSummary;
    /// <summary>
    /// Each CrystalHP push sets both crystals and the score together. Until the first push they
    /// hold their default values.
    /// </summary>
    public CrystalInfo my_crystal_info;
    public CrystalInfo enemy_crystal_info;
    public int country_war_my_score;

    /// <summary>
    /// These start as empty objects, so readers get an object before the first push. The handlers
    /// replace the instances rather than updating them, so don't keep a reference across a push.
    /// </summary>
    public CountryMeleeLogInfo countryMeleeLogInfo = new CountryMeleeLogInfo();
    public CountryMeleeMyRank countryMeleeMyRank = new CountryMeleeMyRank();
    public CountryMeleeItemCD countryMeleeItemCD = new CountryMeleeItemCD();
    public CountryMeleeItemCD countryWarShopItemCD = new CountryMeleeItemCD();

    /// <summary>
    /// The time before the player may pay to revive in the melee.
    /// </summary>
    public CDObject countryMeleeYuanBaoCD = new CDObject(0);

    public void RequestWarSummary() { Send("RequestWarSummary"); }
    public void RequestEnterWar() { Send("RequestEnterWar"); }
    public void ReqCountryMeleeSummary() { Send("ReqCountryMeleeSummary"); }
    public void ReqCountryMeleeLogList() { Send("ReqCountryMeleeLogList"); }
    public void ReqCountryMeleeOccupy() { Send("ReqCountryMeleeOccupy"); }
    public void ReqCountryMeleeAward() { Send("ReqCountryMeleeAward"); }
    public void ReqCountryMeleeEnter() { Send("ReqCountryMeleeEnter"); }
    public void ReqCountryMeleeRelive() { Send("ReqCountryMeleeRelive"); }

    /// <summary>
    /// Buys a good of the war shop, or of the melee shop in the melee.
    /// </summary>
    public void BuyCountryWarShopItem(int index)
    {
        using (Request request = new Request("BuyCountryWarShopItem"))
        {
            // The melee field is 1 while World.IsCountryMelee() holds and 0 otherwise. It tells
            // which shop the index refers to.
            request.Set("index", index).Set("melee", World.IsCountryMelee() ? 1 : 0).Send();
        }
    }

    /// <summary>
    /// A change of the melee awards claimed means the award due was claimed.
    /// </summary>
    private void OnMeleeAwardClaimed(ClientRole role, int type, object oldValue)
    {
        // Runs through the COUNTRY_MELEE_AWARD property handler registered in the constructor. Any
        // change clears the flag, whatever the new value, and no event is raised.
        countryMeleeLogInfo.hasCountryMeleeAward = false;
    }

    /// <summary>
    /// Calls the delegate only when it has subscribers, because invoking a null delegate throws
    /// NullReferenceException.
    /// </summary>
    private static void Fire<T>(Action<T> handler, T value)
    {
        if (handler != null)
        {
            handler(value);
        }
    }

    private static void Fire(Action handler)
    {
        if (handler != null)
        {
            handler();
        }
    }

    private static void RegisterWarHandlers()
    {
        MessageHandlers.Register("WarSummary", m =>
        {
            Instance.warSummary = MessageHandlers.Read<CountryWarLogInfo>(m, "summary");
            Fire(OnEventWarSummary);
        });
        MessageHandlers.Register("CrystalHP", m =>
        {
            Instance.my_crystal_info = MessageHandlers.Read<CrystalInfo>(m, "my");
            Instance.enemy_crystal_info = MessageHandlers.Read<CrystalInfo>(m, "enemy");
            Instance.country_war_my_score = (int)m["score"];
            Fire(OnEventCountryWarCrystalHP);
        });
        MessageHandlers.Register("CountryWarEnd", m =>
        {
            Fire(OnEventCountryWarEnd);
            // The event fires first, so listeners run before
            // FrequenceSubMessageProcessor.CountryWarEnd.
            FrequenceSubMessageProcessor.CountryWarEnd();
        });
        MessageHandlers.Register("WarShopCD", m =>
        {
            // War shop cooldowns go to countryWarShopItemCD and melee shop cooldowns to
            // countryMeleeItemCD. This event carries no argument, so listeners read the field.
            Instance.countryWarShopItemCD = MessageHandlers.Read<CountryMeleeItemCD>(m, "cd");
            Fire(OnEventCountryWarShopBuyItem);
        });
        MessageHandlers.Register("MeleeShopCD", m =>
        {
            Instance.countryMeleeItemCD = MessageHandlers.Read<CountryMeleeItemCD>(m, "cd");
            Fire(OnCountryMeleeItemCD, Instance.countryMeleeItemCD);
        });
        MessageHandlers.Register("MeleeSummary", m =>
        {
            Instance.countryMeleeLogInfo = MessageHandlers.Read<CountryMeleeLogInfo>(m, "summary");
            Fire(OnCountryMeleeLogInfo, Instance.countryMeleeLogInfo);
        });
        MessageHandlers.Register("MeleeLogList", m => Fire(OnCountryMeleeLogList, MessageHandlers.Read<CountryMeleeLogList>(m, "log")));
        MessageHandlers.Register("MeleeBattleInfo", m => Fire(OnCountryMeleeBattleInfo, MessageHandlers.Read<CountryMeleeBattleInfo>(m, "info")));
        MessageHandlers.Register("MeleeMyRank", m =>
        {
            Instance.countryMeleeMyRank = MessageHandlers.Read<CountryMeleeMyRank>(m, "rank");
            Fire(OnCountryMeleeMyRank, Instance.countryMeleeMyRank);
        });
        MessageHandlers.Register("MeleeEndInfo", m => Fire(OnCountryMeleeEndInfo, MessageHandlers.Read<CountryMeleeEndInfo>(m, "info")));
        // Replaces the revive countdown with a new CDObject built from the pushed cd. No event is
        // raised, so panels see it only when they next read the field.
        MessageHandlers.Register("MeleeReliveCD", m => Instance.countryMeleeYuanBaoCD = new CDObject((int)m["cd"]));
    }
}
