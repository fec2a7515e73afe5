using System;
using System.Collections.Generic;
using GameMessageDefine_SC;

/// <summary>
/// The dungeons' state: the sword pool's modes cleared, the last dungeon result and the room escape.
/// </summary>
public partial class ActivityData
{
    public static event Action<RoomEscapeRankData> OnRoomEscapeRankEvent;
    public static event Action OnRoomEscapeLevelEvent;

    /// <summary>
    /// The sword pool's modes cleared (0 to 4).
    /// </summary>
    public int mSwordPool;

    public int mDungeonExp;
    public int mDungeonMoney;
    public int UseHpCount;

    /// <summary>
    /// The dungeon's time in seconds.
    /// </summary>
    public int UesTime;

    /// <summary>
    /// The grade: 0 S, 1 A, 2 B, else C.
    /// </summary>
    public int mResultType;
    public List<SItemAward> mItemAward = new List<SItemAward>();

    public int roomEscapeFinishLevel;

    public RELevels.State GetRoomEscapeLevelStatus(int level)
    {
        if (level <= roomEscapeFinishLevel)
        {
            return RELevels.State.Passed;
        }
        return level == roomEscapeFinishLevel + 1 ? RELevels.State.Open : RELevels.State.Locked;
    }

    private static void RegisterDungeonHandlers()
    {
        MessageHandlers.Register("SwordPool", m => Instance.mSwordPool = (int)m["cleared"]);
        MessageHandlers.Register("DungeonResult", m =>
        {
            Instance.mDungeonExp = (int)m["exp"];
            Instance.mDungeonMoney = (int)m["money"];
            Instance.UseHpCount = (int)m["hp"];
            Instance.UesTime = (int)m["time"];
            Instance.mResultType = (int)m["grade"];
            Instance.mItemAward = MessageHandlers.Read<List<SItemAward>>(m, "items");
            World.DungeonResultUIOpener.Open((int)m["type"]);
        });
        MessageHandlers.Register("RoomEscapeLevel", m =>
        {
            Instance.roomEscapeFinishLevel = (int)m["level"];
            if (OnRoomEscapeLevelEvent != null)
            {
                OnRoomEscapeLevelEvent();
            }
        });
        MessageHandlers.Register("RoomEscapeRank", m =>
        {
            if (OnRoomEscapeRankEvent != null)
            {
                OnRoomEscapeRankEvent(MessageHandlers.Read<RoomEscapeRankData>(m, "rank"));
            }
        });
    }
}
