/*
 * Server messages fill three per-period slots indexed by the ActiveDegreeType number: task counts,
 * points had and points spent. The query methods combine these slots with the period's entry in
 * Global.config.active.degrees. The handlers, once registered, write into Instance.
 * GetActiveDataByType may allocate a period's count array before any ActiveData arrives.
 */
using System;
using GameMessageDefine_SC;
using MsgPacket;

/// <summary>
/// The main player's activity points: for each period the tasks' progress, the points had and the
/// points spent on chests. A chest opens once the points had reach its need and the points spent
/// have not.
/// </summary>
public partial class MainPlayer
{
    public static event Action ActiveAwardResultEvent;
    public static event Action<int, int> ActiveOptionChange;

    /// <summary>
    /// Each array has one slot per period type, so only type numbers 0 to 2 fit. An inner array of
    /// activeData stays null until the server sends it or GetActiveDataByType allocates it.
    /// </summary>
    private readonly int[][] activeData = new int[3][];
    private readonly int[] activeHas = new int[3];
    private readonly int[] activeUsed = new int[3];

    private static ActiveDegreeConfig ActiveConfig(ActiveDegreeType type)
    {
        ActiveDegreeConfig[] degrees = Global.config.active.degrees;
        // A null degrees table, or a type past its end, gives null. The callers turn that null
        // into a null, an empty array or an empty text.
        return degrees == null || (int)type >= degrees.Length ? null : degrees[(int)type];
    }

    public ActiveOption[] GetActiveOptionByType(ActiveDegreeType type)
    {
        ActiveDegreeConfig config = ActiveConfig(type);
        return config == null ? null : config.options;
    }

    /// <summary>
    /// Each task's count in the period.
    /// </summary>
    public int[] GetActiveDataByType(ActiveDegreeType type)
    {
        ActiveOption[] options = GetActiveOptionByType(type);
        // The array is allocated zero-filled, sized to the option count, only when no data is held
        // yet, so ActiveOption can write by index before any ActiveData. A period without options
        // keeps a null slot, and null is returned.
        if (options != null && activeData[(int)type] == null)
        {
            activeData[(int)type] = new int[options.Length];
        }
        return activeData[(int)type];
    }

    public int[] GetActiveRewardNeedValueByType(ActiveDegreeType type)
    {
        ActiveDegreeConfig config = ActiveConfig(type);
        return config == null || config.need == null ? new int[0] : config.need;
    }

    public int GetActiveValueHasByType(ActiveDegreeType type)
    {
        return activeHas[(int)type];
    }

    public int GetActiveValueUsedByType(ActiveDegreeType type)
    {
        return activeUsed[(int)type];
    }

    /// <summary>
    /// The points the period's tasks can give in all.
    /// </summary>
    public int GetTotalActiveDegreeValue(ActiveDegreeType type)
    {
        int total = 0;
        ActiveOption[] options = GetActiveOptionByType(type);
        if (options != null)
        {
            foreach (ActiveOption option in options)
            {
                if (option != null)
                {
                    // An option flagged rewardActiveUtilMax counts its points once; otherwise each
                    // allowed time counts. For example, activeValueGet 5 with activeGetMax 4 adds
                    // 20.
                    total += option.rewardActiveUtilMax ? option.activeValueGet : option.activeValueGet * option.activeGetMax;
                }
            }
        }
        return total;
    }

    /// <summary>
    /// The chests of the period that may be opened now.
    /// </summary>
    public int GetDegreeAwardNumber(ActiveDegreeType type)
    {
        int count = 0;
        foreach (int need in GetActiveRewardNeedValueByType(type))
        {
            // With needs {30, 60, 90}, has 70 and used 30: the 30 chest fails used < need, the 60
            // chest counts, and the 90 chest fails has >= need, giving 1.
            if (activeHas[(int)type] >= need && activeUsed[(int)type] < need)
            {
                count++;
            }
        }
        return count;
    }

    public bool hasReward(ActiveDegreeType type)
    {
        return GetDegreeAwardNumber(type) > 0;
    }

    public string GetActiveRewardDes(int index, ActiveDegreeType type)
    {
        ActiveDegreeConfig config = ActiveConfig(type);
        return config == null || config.reward_des == null || index >= config.reward_des.Length ? string.Empty : config.reward_des[index];
    }

    public void RequestActiveReward(ActiveDegreeType type)
    {
        using (Request request = new Request("RequestActiveReward"))
        {
            request.Set("type", (int)type).Send();
        }
    }

    private static void RegisterActiveHandlers()
    {
        MessageHandlers.Register("ActiveData", m =>
        {
            int type = (int)m["type"];
            // ActiveData replaces the period's whole array, including any array
            // GetActiveDataByType allocated earlier.
            Instance.activeData[type] = MessageHandlers.Read<int[]>(m, "data");
            Instance.activeHas[type] = (int)m["has"];
            Instance.activeUsed[type] = (int)m["used"];
        });
        MessageHandlers.Register("ActiveOption", m =>
        {
            int type = (int)m["type"];
            int index = (int)m["index"];
            // Going through GetActiveDataByType ensures the slot exists when options are
            // configured. The points had are updated before listeners hear of the change.
            Instance.GetActiveDataByType((ActiveDegreeType)type)[index] = (int)m["times"];
            Instance.activeHas[type] = (int)m["has"];
            Fire(ActiveOptionChange, index, (int)m["times"]);
        });
        MessageHandlers.Register("ActiveReward", m =>
        {
            // Only the spent points change here; the openable chest count follows from them on the
            // next GetDegreeAwardNumber call.
            Instance.activeUsed[(int)m["type"]] = (int)m["used"];
            Fire(ActiveAwardResultEvent);
        });
    }
}
