/*
 * Holds the main-screen state that the server pushes: guide flags, the HP bottle cool-down, the
 * mount, unread mail, open events with their map places, cross battle standing and buffs. The
 * handlers registered in RegisterMainFaceHandlers overwrite these fields and then fire an event,
 * and the UI reads the values back through the getters. The base-property values are not kept
 * here; each getter reads them fresh. The request methods only send a message id, and the local
 * state changes only when the server's push arrives.
 */
using System;
using System.Collections.Generic;
using GameMessageDefine_SC;
using MsgPacket;

/// <summary>
/// The main player's state that the main screen shows: the base properties, the HP bottle, the
/// novice guides done, the horse, mail, buffs, the open events and the cross battle.
/// </summary>
public partial class MainPlayer
{
    /// <summary>
    /// Flag ids that IsGuideFlagSet looks for in the list the GuideFlags push delivers.
    /// </summary>
    public const int GUIDE_FLAG_IS_FIND = 0;
    public const int GUIDE_FLAG_IS_MIAO = 1;
    public const int GUIDE_FLAG_IS_POS = 2;
    public const int GUIDE_FLAG_IS_TD = 3;
    public const int GUIDE_FLAG_IS_EUST = 4;
    public const int GUIDE_FLAG_IS_ERSKYBOOK = 5;
    public const int GUIDE_FLAG_IS_TDE = 6;
    public const int GUIDE_FLAG_IS_TDRP = 7;
    public const int GUIDE_FLAG_IS_TS = 8;
    public const int GUIDE_FLAG_IS_TDD = 9;
    public const int GUIDE_FLAG_IS_TCE = 10;
    public const int GUIDE_FLAG_IS_SOU = 11;
    public const int GUIDE_FLAG_IS_SOUU = 12;
    public const int GUIDE_FLAG_IS_TSC = 13;
    public const int GUIDE_FLAG_IS_SOUL_TEMPLE = 14;
    public const int GUIDE_FLAG_IS_WING = 15;
    public const int GUIDE_FLAG_ISTREASURE = 16;

    public static event Action<bool> OnEvent_TurnSoul;
    public static event Action<bool> OnSlideBottleEvent;
    public static event Action<int> MailHavenoReadMailEvent;
    public static event Action<string> vipCardUseEvent;
    public static event Action OnCrossBattleDataChanged;

    public event Action OnEventPlayerName;
    public event Action GuideFlagChanged;
    public event Action<bool> OnHorseEvent;
    public event Action<ClientRole, ClientBuff> BuffAdded;
    public event Action<ClientRole, ClientBuff> BuffRemoved;

    public int Honor { get { return GetBaseProperty((int)PropertyDefine.TYPE.HONOR); } }
    public int military_orders { get { return GetBaseProperty((int)PropertyDefine.TYPE.MILITARY_ORDERS); } }
    public int MonthCardScore { get { return GetBaseProperty((int)PropertyDefine.TYPE.MONTH_CARD_SCORE); } }
    public int FightValue { get { return GetBaseProperty((int)PropertyDefine.TYPE.FIGHT_VALUE); } }
    public int HpBottle { get { return GetBaseProperty((int)PropertyDefine.TYPE.HP_BOTTLE); } }
    public int SkillPoint { get { return GetBaseProperty((int)PropertyDefine.TYPE.SKILL_POINT); } }
    public int KillCombo { get { return GetBaseProperty((int)PropertyDefine.TYPE.WARLORD_COMBOCOUNT); } }

    /// <summary>
    /// The side the player fights on in the warlords battle: 0 Dong Zhuo's, 1 the lords'.
    /// </summary>
    public int TempCamp { get { return GetBaseProperty((int)PropertyDefine.TYPE.TEMP_CAMP); } }

    /// <summary>
    /// Set only by the Mail push, which also fires MailHavenoReadMailEvent with it.
    /// </summary>
    public int mail_unreadcount;

    /// <summary>
    /// Seconds until the VIP status runs out.
    /// </summary>
    public long vipAboutToExpired;

    /// <summary>
    /// Both are set by the CrossBattle push before OnCrossBattleDataChanged fires.
    /// </summary>
    public int CrossBattleCurrentRank;
    public int CrossBattleCurrentWinRate;

    /// <summary>
    /// Each event's place is a map id, x and y, filled by the Events push from places[name] at
    /// positions 0, 1 and 2.
    /// </summary>
    public int heavenly_luck_map_id;
    public int heavenly_luck_pos_x;
    public int heavenly_luck_pos_y;
    public int resist_enemy_map_id;
    public int resist_enemy_pos_x;
    public int resist_enemy_pos_y;
    public int resist_enemy_festival_map_id;
    public int resist_enemy_festival_pos_x;
    public int resist_enemy_festival_pos_y;

    /// <summary>
    /// Cleared and refilled on each GuideFlags push; the list object itself is never replaced.
    /// </summary>
    private readonly List<int> guideFlags = new List<int>();
    /// <summary>
    /// Only the names present in an Events push are overwritten; a name left out of a later push
    /// keeps its earlier value.
    /// </summary>
    private readonly Dictionary<string, bool> openEvents = new Dictionary<string, bool>();
    /// <summary>
    /// The mount value from the Horse push; any nonzero value counts as riding.
    /// </summary>
    private int horseRiding;
    /// <summary>
    /// One cool-down shared by the whole player.
    /// </summary>
    private HpBottleCD hpBottleCD = new HpBottleCD();

    /// <summary>
    /// The HP bottle's cool-down in milliseconds: what remains and its whole length.
    /// </summary>
    public class HpBottleCD
    {
        /// <summary>
        /// The length of the last cool-down started, kept for showing progress against remain.
        /// </summary>
        public int total;
        private int end;

        public int remain
        {
            // Clamped at 0. Example: Start(5000) at mtime 1000 sets end to 6000; at mtime 4000
            // remain is 2000, and at 7000 it is 0.
            get { return Math.Max(0, end - GameTimer.mtime); }
        }

        public void Start(int ms)
        {
            total = ms;
            end = GameTimer.mtime + ms;
        }
    }

    /// <summary>
    /// The index is not used: every index returns the same shared cool-down.
    /// </summary>
    public HpBottleCD CDGetHpBottle(int index)
    {
        return hpBottleCD;
    }

    public void UseHpBottle() { Send("UseHpBottle"); }

    public bool IsGuideFlagSet(int flag)
    {
        return guideFlags.Contains(flag);
    }

    public bool IsHorseRiding()
    {
        return horseRiding != 0;
    }

    public void LaunchHorse() { Send("LaunchHorse"); }
    public void DismountHorseRequest() { Send("DismountHorseRequest"); }

    /// <summary>
    /// A name the server never sent counts as closed.
    /// </summary>
    private bool EventOpen(string name)
    {
        bool open;
        return openEvents.TryGetValue(name, out open) && open;
    }

    public bool CheckMysteryOpen() { return EventOpen("mystery"); }
    public bool CheckVipDiscountOpen() { return EventOpen("vip_discount"); }
    public bool CheckHeavenlyLuckOpen() { return EventOpen("heavenly_luck"); }
    public bool CheckResistEnemyOpen() { return EventOpen("resist_enemy"); }
    public bool CheckResistEnemyFestivalOpen() { return EventOpen("resist_enemy_festival"); }
    public bool CheckHolidayActivityOpen() { return EventOpen("holiday"); }
    public bool CheckCrossActivityOpen() { return EventOpen("cross"); }

    public void GetStoreData() { Send("GetStoreData"); }
    public void GetMysteryShopData() { Send("GetMysteryShopData"); }
    public void RequestWorldBossRankList() { Send("RequestWorldBossRankList"); }
    public void RequestWarlordRank() { Send("RequestWarlordRank"); }
    public void RequestTerritotyRank() { Send("RequestTerritotyRank"); }
    public void RequestContestTryout() { Send("RequestContestTryout"); }
    public void RequestContestKnockout() { Send("RequestContestKnockout"); }
    public void CrossBattleRankRequest() { Send("CrossBattleRankRequest"); }
    public void CrossBattleMatchRequest() { Send("CrossBattleMatchRequest"); }

    private static void RegisterMainFaceHandlers()
    {
        MessageHandlers.Register("PlayerName", m =>
        {
            Instance.Name = (string)m["name"];
            Fire(Instance.OnEventPlayerName);
        });
        MessageHandlers.Register("GuideFlags", m =>
        {
            Instance.guideFlags.Clear();
            Instance.guideFlags.AddRange(MessageHandlers.Read<List<int>>(m, "flags"));
            Fire(Instance.GuideFlagChanged);
        });
        // Each push restarts the cool-down, and the pushed length also becomes the new total.
        MessageHandlers.Register("HpBottleCD", m => Instance.hpBottleCD.Start((int)m["ms"]));
        MessageHandlers.Register("Horse", m =>
        {
            Instance.horseRiding = (int)m["mount"];
            // The mount is stored and the event fires even when no role object exists to show it.
            RoleObject role = World.GetRoleObject(Instance.Sn);
            if (role != null)
            {
                role.SetRide(Instance.horseRiding);
            }
            Fire(Instance.OnHorseEvent, Instance.horseRiding != 0);
        });
        MessageHandlers.Register("Mail", m =>
        {
            Instance.mail_unreadcount = (int)m["unread"];
            Fire(MailHavenoReadMailEvent, Instance.mail_unreadcount);
        });
        MessageHandlers.Register("VipCardUse", m => Fire(vipCardUseEvent, (string)m["name"]));
        // The pushed seconds are read as an int and stored in the long field.
        MessageHandlers.Register("VipExpire", m => Instance.vipAboutToExpired = (int)m["seconds"]);
        MessageHandlers.Register("TurnSoul", m => Fire(OnEvent_TurnSoul, (bool)m["turn"]));
        MessageHandlers.Register("SlideBottle", m => Fire(OnSlideBottleEvent, (bool)m["open"]));
        MessageHandlers.Register("CrossBattle", m =>
        {
            Instance.CrossBattleCurrentRank = (int)m["rank"];
            Instance.CrossBattleCurrentWinRate = (int)m["rate"];
            Fire(OnCrossBattleDataChanged);
        });
        MessageHandlers.Register("Events", m =>
        {
            foreach (string name in m["open"].Keys)
            {
                Instance.openEvents[name] = (bool)m["open"][name];
            }
            // Each place is read as [map id, x, y]; for example [101, 30, 45] gives map 101, x 30
            // and y 45. ActivityManager is told only after both the flags and the places are
            // updated.
            LitJson.JsonData places = m["places"];
            Instance.heavenly_luck_map_id = (int)places["heavenly_luck"][0];
            Instance.heavenly_luck_pos_x = (int)places["heavenly_luck"][1];
            Instance.heavenly_luck_pos_y = (int)places["heavenly_luck"][2];
            Instance.resist_enemy_map_id = (int)places["resist_enemy"][0];
            Instance.resist_enemy_pos_x = (int)places["resist_enemy"][1];
            Instance.resist_enemy_pos_y = (int)places["resist_enemy"][2];
            Instance.resist_enemy_festival_map_id = (int)places["resist_enemy_festival"][0];
            Instance.resist_enemy_festival_pos_x = (int)places["resist_enemy_festival"][1];
            Instance.resist_enemy_festival_pos_y = (int)places["resist_enemy_festival"][2];
            ActivityManager.ScheduleChanged();
        });
        MessageHandlers.Register("Buff", m =>
        {
            // A buff for a role that is not in the world is dropped.
            ClientRole role = World.GetRole((int)m["sn"]);
            if (role == null)
            {
                return;
            }
            ClientBuff buff = new ClientBuff { refid = (int)m["buff"] };
            if ((bool)m["add"])
            {
                // Adding does not check for duplicates, while removal drops every buff with the
                // refid: two adds of refid 7 and then one remove leave none.
                role.Buffs.Add(buff);
                // The events fire only for the main player's own buffs; the lists of other roles
                // change without an event.
                if (role == Instance)
                {
                    Fire(Instance.BuffAdded, role, buff);
                }
            }
            else
            {
                role.Buffs.RemoveAll(b => b.refid == buff.refid);
                if (role == Instance)
                {
                    Fire(Instance.BuffRemoved, role, buff);
                }
            }
        });
    }
}
