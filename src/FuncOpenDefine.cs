using System;
using System.Collections.Generic;

/// <summary>
/// The game's functions that open as the player goes on (Global.config.open_system): which are
/// open, and who hears when one opens.
/// </summary>
public static class FuncOpenDefine
{
    public enum FuncDefine
    {
        EQUIPMENT_STARUP = 101,
        ER_SKY_BOOK_UPGRADE = 102,
        EQUIPMENT_ENFORE = 103,
        EQUIPMENT_RANDOM_POTENTIAL = 104,
        EQUIPMENT_FORGING = 105,
        EQUIPMENT_FORGING_COMMBINE = 106,
        SOUL = 107,
        SOUL_EVOLVE = 108,
        SOUL_DEPLOY = 109,
        RIDE = 110,
        SOULTEMPLE = 111,
        WING = 112,
    }

    private static readonly HashSet<int> opened = new HashSet<int>();
    private static readonly Dictionary<int, List<Action<int>>> handlers = new Dictionary<int, List<Action<int>>>();

    public static FuncOpenConfig[] Funcs
    {
        get { return Global.config.open_system.funcs ?? new FuncOpenConfig[0]; }
    }

    public static bool IsOpen(int id)
    {
        return opened.Contains(id);
    }

    public static void RegBaseFuncOpenEvent(Action<int> handler, int[] ids)
    {
        foreach (int id in ids)
        {
            if (!handlers.ContainsKey(id))
            {
                handlers[id] = new List<Action<int>>();
            }
            handlers[id].Add(handler);
        }
    }

    /// <summary>
    /// Whether the player's level has reached the function and, for one that a camp opens, the player is in one.
    /// </summary>
    private static bool Reached(FuncOpenConfig func)
    {
        return MainPlayer.Instance.Level >= func.level && (!func.camp || CampType.IsPlayerCamp(MainPlayer.Instance.Camp));
    }

    private static void Open(int id)
    {
        if (!opened.Add(id))
        {
            return;
        }
        List<Action<int>> list;
        if (handlers.TryGetValue(id, out list))
        {
            foreach (Action<int> handler in list.ToArray())
            {
                handler(id);
            }
        }
    }

    /// <summary>
    /// As the player logs in, the functions the player's level and camp have reached are open,
    /// without announcing them; CheckAllCanOpen then announces only what opens after.
    /// </summary>
    public static void LoadOpened()
    {
        opened.Clear();
        foreach (FuncOpenConfig func in Funcs)
        {
            if (Reached(func))
            {
                opened.Add(func.id);
            }
        }
    }

    /// <summary>
    /// Opens the functions the player's level has reached.
    /// </summary>
    public static void CheckAllCanOpen()
    {
        foreach (FuncOpenConfig func in Funcs)
        {
            if (!func.camp && Reached(func))
            {
                Open(func.id);
            }
        }
    }

    /// <summary>
    /// Opens the functions that joining a camp opens, once the player is in one.
    /// </summary>
    public static void ChechCampOpen()
    {
        foreach (FuncOpenConfig func in Funcs)
        {
            if (func.camp && Reached(func))
            {
                Open(func.id);
            }
        }
    }
}
