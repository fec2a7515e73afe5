/*
 * Each handler here reads one named server message, stores its fields on the shared Instance, and
 * then raises the matching static event so the main screen's map panels can redraw. Listeners read
 * the stored fields after the event. Only the world boss event and the contest time events pass a
 * value. The handlers are registered through RegisterMainFaceHandlers, which RegisterHandlers
 * calls along with the other parts' registrations.
 */
using System;
using GameMessageDefine_SC;

/// <summary>
/// The battles' state that the main screen's map panels show: king defence, world boss, warlords,
/// group dungeon, territory, escort interceptions and the contest.
/// </summary>
public partial class ActivityData
{
    public static event Action OnKingDefence;
    public static event Action OnKingRefenceWaveChange;
    public static event Action<WorldBossData> OnWorldBoss;
    public static event Action OnWorldBossRank;
    public static event Action OnWarlordScoreChanged;
    public static event Action OnGroupDungeonDataChanged;
    public static event Action OnGroupTerritoryFlagInfo;
    public static event Action OnGroupTerritoryOccupy;
    public static event Action OnGroupTerritoryThreeRank;
    public static event Action OnEventInterceptMsg;
    public static event Action OnContestMyScoreChanged;
    public static event Action<int> OnContestTryoutRemainTime;
    public static event Action<int> OnContestReadyRemainTime;
    public static event Action<int> OnContestFightRemainTime;

    public KingDefenceData mKingDefeceData = new KingDefenceData();
    public WorldBossData mWorldBossData = new WorldBossData();

    public int ScroeOfDongZhuo;
    public int ScoreOfZhuHou;
    public int ScoreOfMine;
    public bool IsNeedPromptWarlordCamp;

    /// <summary>
    /// The side the player joined in the warlords battle: 0 Dong Zhuo's, 1 the lords'.
    /// </summary>
    public int WarlordCamp;

    /// <summary>
    /// The group dungeon's gathered items, by the goals' order.
    /// </summary>
    public int[] mGroupDungeonData = new int[0];
    public int mGroupDungeonMonsterCount;

    public int TerritoryFlagHp;
    public int TerritoryFlagMaxHp;
    public string CurrentTerritoryOccupyName;
    public TerritoryGroupRanInfo[] TerritoryTopThree = new TerritoryGroupRanInfo[0];

    public int InterceptMsgCount;
    public int mContestScore;

    /// <summary>
    /// Raises a one-argument event only when it has listeners. Events without arguments go through
    /// the Fire overload that takes a plain Action.
    /// </summary>
    private static void Fire<T>(Action<T> handler, T value)
    {
        if (handler != null)
        {
            handler(value);
        }
    }

    private static void RegisterMainFaceHandlers()
    {
        MessageHandlers.Register("KingDefence", m =>
        {
            // The old wave count is kept before the data is replaced, so the wave event fires only
            // on a change: a count of 3 followed by 4 raises both events, while 4 followed by 4
            // raises only OnKingDefence.
            int wave = Instance.mKingDefeceData.mWaveCount;
            Instance.mKingDefeceData = MessageHandlers.Read<KingDefenceData>(m, "data");
            Fire(OnKingDefence);
            if (Instance.mKingDefeceData.mWaveCount != wave)
            {
                Fire(OnKingRefenceWaveChange);
            }
        });
        MessageHandlers.Register("WorldBoss", m =>
        {
            Instance.mWorldBossData = MessageHandlers.Read<WorldBossData>(m, "data");
            Fire(OnWorldBoss, Instance.mWorldBossData);
        });
        MessageHandlers.Register("WorldBossRank", m => Fire(OnWorldBossRank));
        MessageHandlers.Register("Warlord", m =>
        {
            Instance.ScroeOfDongZhuo = (int)m["dongzhuo"];
            Instance.ScoreOfZhuHou = (int)m["zhuhou"];
            Instance.ScoreOfMine = (int)m["mine"];
            Fire(OnWarlordScoreChanged);
        });
        MessageHandlers.Register("WarlordCamp", m =>
        {
            Instance.WarlordCamp = (int)m["camp"];
            // The prompt flag is set on every camp message, even when the camp is unchanged.
            Instance.IsNeedPromptWarlordCamp = true;
        });
        MessageHandlers.Register("GroupDungeon", m =>
        {
            // The whole array is replaced, so its length follows the message rather than the
            // previous value.
            Instance.mGroupDungeonData = MessageHandlers.Read<int[]>(m, "gathered");
            Instance.mGroupDungeonMonsterCount = (int)m["monsters"];
            Fire(OnGroupDungeonDataChanged);
        });
        MessageHandlers.Register("TerritoryFlag", m =>
        {
            Instance.TerritoryFlagHp = (int)m["hp"];
            Instance.TerritoryFlagMaxHp = (int)m["maxhp"];
            Fire(OnGroupTerritoryFlagInfo);
        });
        MessageHandlers.Register("TerritoryOccupy", m =>
        {
            Instance.CurrentTerritoryOccupyName = (string)m["name"];
            Fire(OnGroupTerritoryOccupy);
        });
        MessageHandlers.Register("TerritoryRank", m =>
        {
            // The top three list is replaced as a whole, never merged with the previous one.
            Instance.TerritoryTopThree = MessageHandlers.Read<TerritoryGroupRanInfo[]>(m, "top");
            Fire(OnGroupTerritoryThreeRank);
        });
        MessageHandlers.Register("Intercept", m =>
        {
            Instance.InterceptMsgCount = (int)m["count"];
            Fire(OnEventInterceptMsg);
        });
        MessageHandlers.Register("ContestScore", m =>
        {
            Instance.mContestScore = (int)m["score"];
            Fire(OnContestMyScoreChanged);
        });
        MessageHandlers.Register("ContestTime", m =>
        {
            string phase = (string)m["phase"];
            // "tryout" and "ready" pick their own events. Any other phase string, including
            // "fight" or null, goes to OnContestFightRemainTime.
            Action<int> handler = phase == "tryout" ? OnContestTryoutRemainTime : phase == "ready" ? OnContestReadyRemainTime : OnContestFightRemainTime;
            Fire(handler, (int)m["seconds"]);
        });
    }
}
