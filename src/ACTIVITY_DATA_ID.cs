/// <summary>
/// The activity ids, the one table that ActivityType and ActivityDefine name too. The numbered
/// activities keep the numbers the panels use (45, 56, 57, 70).
/// </summary>
public enum ACTIVITY_DATA_ID
{
    ADI_WORLD_BOSS = 1,
    ADI_PLACE_TREASURE = 4,
    ADI_ONLINEHOOK = 5,
    ADI_GROUP_DUNGEON = 7,
    ADI_WARLORDS = 8,
    ADI_BLOODY_BATTLE = 9,
    ADI_BORROWARROW_DUNGEON = 10,
    ADI_GROUP_TERRITORY = 11,
    ADI_COUNTRY_MELEE = 12,
    ADI_LUCKY_PACKAGE = 13,
    ADI_TIMELIMITITEM = 14,
    ADI_TLPAYBACKAMOUNT = 15,
    ADI_TLPAYBACKINTEGRAL = 16,
    ADI_UP_VIP_TLAWARD = 17,
    ADI_LOGIN_GIFT = 18,
    ADI_ROOM_ESCAPE = 19,
    ADI_BATTLE_FIELD_1 = 20,
    ADI_ONLINEARENA_MATCH = 21,
    ADI_CROSS_BATTLE_ARENA_MATCH = 22,
    ADI_CROSS3V3_BATTLE_ARENA_MATCH = 23,
    ADI_CONSUME_INGOT = 45,
    ADI_SWORD_POOL = 56,
    ADI_SINGLE_PAY = 57,
    ADI_LUCK_RED_ENVELOPE = 70,
}
