/*
 * Maps activity IDs to handlers that start each activity's entry flow. Most handlers call a
 * MainPlayer request or entry method, one sends a network packet, and one checks remaining entry
 * counts first. The static constructor fills the table once before first use. GotoActivityByID is
 * the checked entry point: it asks ActivityManager whether the player may enter and, when allowed,
 * dispatches through Open. Each handler registered here returns null, so Open returns null for all
 * of them.
 */
using System.Collections.Generic;
using UnityEngine;
using Module.Log;

public class ActivityUIOpener
{
    public delegate GameObject Opener();

    /// <summary>
    /// Keyed by activity ID; filled by the static constructor and by any later RegOpener call.
    /// </summary>
    private static Dictionary<int, Opener> opener_dic = null;

    static ActivityUIOpener()
    {
        if (null == opener_dic)
        {
            opener_dic = new Dictionary<int, Opener>();

            // 世界BOSS
            RegOpener((int)ACTIVITY_DATA_ID.ADI_WORLD_BOSS, GoToWorldBoss);
            // 珍品阁
            RegOpener((int)ACTIVITY_DATA_ID.ADI_PLACE_TREASURE, GoToPlaceTreasure);
            // 在线挂机
            RegOpener((int)ACTIVITY_DATA_ID.ADI_ONLINEHOOK, GotoOnlineHook);
            // 门派副本
            RegOpener((int)ACTIVITY_DATA_ID.ADI_GROUP_DUNGEON, GotoGroupDungeon);
            // 群雄逐鹿
            RegOpener((int)ACTIVITY_DATA_ID.ADI_WARLORDS, GotoWarlords);
            // 龙虎榜-玉虎杀人榜
            RegOpener((int)ACTIVITY_DATA_ID.ADI_BLOODY_BATTLE, GotoBloodyBattle);
            // 冰天雪地->素问一箭
            RegOpener((int)ACTIVITY_DATA_ID.ADI_BORROWARROW_DUNGEON, GotoBorrowArrow);
            // 门战
            RegOpener((int)ACTIVITY_DATA_ID.ADI_GROUP_TERRITORY, GotoGroupTerritory);
            //国家乱斗
            RegOpener((int)ACTIVITY_DATA_ID.ADI_COUNTRY_MELEE, GotoCountryMelee);
        }
    }

    /// <summary>
    /// Dictionary.Add throws ArgumentException if the ID already has an opener, so each ID can be
    /// registered only once.
    /// </summary>
    public static void RegOpener(int act_type, Opener opener)
    {
        opener_dic.Add(act_type, opener);
    }

    /// <summary>
    /// Returns null when the ID has no entry or its stored delegate is null; otherwise returns
    /// whatever the opener returns.
    /// </summary>
    public static GameObject Open(int act_type)
    {
        Opener opener;
        if (opener_dic.TryGetValue(act_type, out opener))
        {
            if (null != opener)
            {
                return opener();
            }
        }

        return null;
    }

    /// <summary>
    /// 跳转到指定ID的活动面板
    /// </summary>
    /// <param name="ID"></param>
    public static void GotoActivityByID(int ID)
    {
        // The error code feeds the gate below. It proceeds when the check passes. It also proceeds
        // when the only failure is a lack of entries and the ID is 29, 2, 56, 6, 3 or 47. ID 55
        // proceeds whatever the error. For example, ID 6 with OFFLINE_ARENA_NO_COUNT opens, while
        // ID 7 with the same code shows the prompt and stops.
        int errCode = ActivityManager.CheckEnterCondition(ID);

        //部分活动在次数不足时仍能进入
        if (!ErrorCodes.IsOK(errCode) &&
            !(errCode == ErrorCodes.OFFLINE_ARENA_NO_COUNT &&
              (ID == 29 || ID == 2 || ID == 56 || ID == 6 || ID == 3 || ID == 47)) &&
            ID != 55)
        {

            GameMessgeUI.ShowPrompt(errCode, false);
            return;
        }        

        Open(ID);
    }

    static GameObject GoToWorldBoss()
    {
        MainPlayer.Instance.EnterWorldBoss();
        return null;
    }

    static GameObject GoToPlaceTreasure()
    {
        MainPlayer.Instance.RequestPalaceTreasure();
        return null;
    }

    static GameObject GotoOnlineHook()
    {
        AutoMove.GotoNpcByChatType(6);
        return null;
    }

    public static GameObject GotoWarlords()
    {
        MainPlayer.Instance.RequestWarlordData();
        return null;
    }

    static GameObject GotoGroupDungeon()
    {
        MainPlayer.Instance.EnterGroupDungeon();
        return null;
    }

    public static GameObject GotoBloodyBattle()
    {
        // The packet is disposed by the using block right after it is sent.
        using (MsgPacket.BloodyBattle msg = new MsgPacket.BloodyBattle())
        {
            msg.Send();
        }
        return null;
    }

    public static GameObject GotoBorrowArrow()
    {
        ActivityReference act = Global.activity_mgr.GetReference((int)ACTIVITY_DATA_ID.ADI_BORROWARROW_DUNGEON);
        int free = act.FreeEnterCount;
        int pay = act.PayEnterCount;
        int enter = MainPlayer.Instance.GetActEnterCount((int)ACTIVITY_DATA_ID.ADI_BORROWARROW_DUNGEON);

        // Compares entries already used against the free plus paid allowance. For example, with
        // free 2 and pay 1, enter 2 passes (2 < 3), while enter 3 shows the out-of-count prompt
        // instead.
        if (enter < free + pay)
        {
            MainPlayer.Instance.EnterBorrowArrow();
        }
        else
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.OFFLINE_ARENA_NO_COUNT);
        }

        return null;
    }

    public static GameObject GotoGroupTerritory()
    {
        MainPlayer.Instance.RequestGroupTerritoryInfo();
        return null;
    }

    public static GameObject GotoCountryMelee()
    {
        MainPlayer.Instance.ReqCountryMeleeEnter();
        return null;
    }
}
