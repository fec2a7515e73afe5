/*
 * Maps integer result codes to player-facing texts read from ErrorCodes.txt under
 * Application.streamingAssetsPath. The table is loaded lazily: the first GetText call runs Load,
 * which fills the static texts dictionary, and later calls reuse it for the rest of the run.
 * GetTextFormat looks a text up through GetText and passes it to string.Format with the caller's
 * arguments, so a row's placeholders and the arguments its callers pass must agree. IsOK only
 * compares a code with NONE and never touches the table, and a code with no row falls back to its
 * own number as text.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// Result codes and the player-facing texts, by code. The texts are the table ErrorCodes.txt in the
/// streaming assets, a row a code; a text holds the {n} placeholders its callers fill.
/// </summary>
public static class ErrorCodes
{
    // Each code is the ID of its row in ErrorCodes.txt.
    public const int NONE = 0;
    /// <summary>
    /// The codes take consecutive values from 1 up to Week_day's 237. A new code takes the next
    /// free number and needs a row of that ID in ErrorCodes.txt, or its text is just the number.
    /// </summary>
    public const int CAMP_SHU = 1;
    public const int CAMP_WEI = 2;
    public const int CAMP_WU = 3;
    /// <summary>
    /// These share names with the plain camp codes above, but which text each row holds is up to
    /// ErrorCodes.txt, since nothing here relates one code to another.
    /// </summary>
    public const int CAMP_SHU_COLOR = 4;
    public const int CAMP_WEI_COLOR = 5;
    public const int CAMP_WU_COLOR = 6;
    public const int CITY = 7;
    public const int BORDER = 8;
    public const int DUNGEON = 9;
    public const int BATTLEFIELD = 10;
    public const int ARENA = 11;
    public const int BORN_CITY = 12;
    public const int EQUIP_PROTECTION_HEAD = 13;
    public const int EQUIP_PROTECTION_NECK = 14;
    public const int EQUIP_PROTECTION_SHOULDER = 15;
    public const int EQUIP_PROTECTION_BODY = 16;
    public const int EQUIP_PROTECTION_BELT = 17;
    public const int EQUIP_PROTECTION_FOREARM = 18;
    public const int EQUIP_PROTECTION_RING = 19;
    public const int EQUIP_PROTECTION_CRUS = 20;
    public const int EQUIP_PROTECTION_DECOR = 21;
    public const int EQUIP_ARMS_WEAPON = 22;
    public const int ACTIVITY_NOT_EXIST = 23;
    public const int ACTIVITY_NOT_OPEN = 24;
    public const int ACTIVITY_TIME_ALWAYS = 25;
    public const int ACTIVITY_TIME_DATE = 26;
    public const int ACTIVITY_TIME_DAILY = 27;
    public const int OFFLINE_ARENA_NO_COUNT = 28;
    public const int COMMON_OK = 29;
    public const int COMMON_CANCEL = 30;
    public const int COMMON_RECHARGE = 31;
    public const int COMMON_ASK_RECHARGE_TITLE = 32;
    public const int COMMON_ASK_RECHARGE = 33;
    public const int COMMON_TEN_THOUSAND = 34;
    /// <summary>
    /// Rows such as these are only looked up by number; how many placeholders their texts hold is
    /// set by the rows and by the callers of GetTextFormat, not by anything in this class.
    /// </summary>
    public const int COMMON_DAY_HOUR = 35;
    public const int COMMON_HOUR_MINUTE = 36;
    public const int COMMON_MINUTE = 37;
    public const int COMMON_MINUTE_SECOND = 38;
    public const int COMMON_H_M_S = 39;
    public const int COMMON_NONE = 40;
    public const int COMMON_LEVEL = 41;
    public const int COMMON_EXP = 42;
    public const int COMMON_HONOR = 43;
    public const int COMMON_MONEY = 44;
    public const int COMMON_MILITRAY_ORDER = 45;
    public const int COMMON_REPUTATION = 46;
    public const int COMMON_MONTHCARDSCORE_ADD = 47;
    public const int COMMON_MONTHCARDSCORE_SUB = 48;
    public const int COMMON_NOT_ENOUGH_AMOUNT = 49;
    public const int COMMON_NOT_ENOUGH_BAG_SPACE = 50;
    public const int COMMON_NOT_ENOUGH_MATERIAL = 51;
    public const int COMMON_NOT_ENOUGH_MONEY = 52;
    public const int COMMON_PARENTHESES_NAME_LABEL = 53;
    public const int COMMON_PLAYER_LEVEL_UPGRADE = 54;
    public const int COMMON_RECEIVE = 55;
    public const int COMMON_REMAIN_TIME = 56;
    public const int COMMON_CROSS_OPERATE_DENY = 57;
    public const int PAY_NOT_PAID = 58;
    public const int PAY_VERIFIED = 59;
    public const int COMMON_COST_AMOUNT_RECONFIRM = 60;
    public const int RECHARGE_MONTH_CARD_DAYS = 61;
    /// <summary>
    /// ChargeRewardItem.SetItem formats this row with the tier's amount as {0}; for an amount of
    /// 600 the label shows the row's text with 600 in place of {0}.
    /// </summary>
    public const int RECHARGE_AWARD_AMOUNT = 62;
    public const int ITEM_CANNOT_EQUIP = 63;
    public const int ITEM_LEVEL_TOO_LOW = 64;
    public const int ITEM_NOT_IN_BAG = 65;
    public const int ACTIVE_DEGREE_REWARD = 66;
    public const int DAY_ACTIVE = 67;
    public const int DAY_ACTIVE_AWARD = 68;
    public const int WEEK_ACTIVE = 69;
    public const int WEEK_ACTIVE_AWARD = 70;
    public const int MONTH_ACTIVE = 71;
    public const int MONTH_ACTIVE_AWARD = 72;
    public const int ARES_TOWER_LEVEL_INFO = 73;
    public const int BATTLEFIELD_MATCH_TIME = 74;
    public const int CAMP_JOINED_NOT_SELECT_OTHER_CAMP = 75;
    public const int CAMP_JOIN_CAMP_TEXT = 76;
    public const int CHARGE_AWARD_NOTICE_1 = 77;
    public const int CHAT_CURRENT = 78;
    public const int CHAT_MIANFACE_BUTTON_PRIVATE = 79;
    public const int CHAT_MIANFACE_BUTTON_TEAM = 80;
    public const int CHAT_MIANFACE_BUTTON_GROUP = 81;
    public const int CHAT_MIANFACE_BUTTON_CAMP = 82;
    public const int CONTEST_SCORE = 83;
    public const int CONTEST_TIME_LEFT_PROMPT = 84;
    public const int CONTEST_TIME_PROMPT = 85;
    public const int COUNTRY_BUTTON_GOLD = 86;
    public const int COUNTRY_CHARM = 87;
    public const int COUNTRY_ELECTION_SAY_THANK1 = 88;
    public const int COUNTRY_ELECTION_SAY_THANK2 = 89;
    public const int COUNTRY_ELECTION_SAY_THANK3 = 90;
    public const int COUNTRY_KING_BORDER_ALERT_PROMPT = 91;
    public const int COUNTRY_KING_BORDER_ALERT_REMAIN_ZERO = 92;
    public const int COUNTRY_KING_CLOTHES_PROMPT = 93;
    public const int COUNTRY_KING_CLOTHES_PROMPT_REVERT = 94;
    public const int COUNTRY_KING_FORBID_LABEL = 95;
    public const int COUNTRY_KING_INPUT_PLAYER_NAME_LABEL = 96;
    public const int COUNTRY_KING_PUBLISH_TASK_REMAIN_ZERO = 97;
    public const int COUNTRY_KING_SEND_GIFT_PROMPT = 98;
    public const int COUNTRY_KING_SEND_GIFT_REMAIN_TIMES = 99;
    public const int COUNTRY_KING_SEND_GIFT_REMAIN_ZERO = 100;
    public const int COUNTRY_KING_SEND_GIFT_TITLE = 101;
    public const int COUNTRY_KING_SEND_TASK_PROMPT = 102;
    public const int COUNTRY_MELEE_AWARD_NOT_IN_RANK = 103;
    public const int COUNTRY_MELEE_LOG_FAILD = 104;
    public const int COUNTRY_MELEE_LOG_NO_CAMP = 105;
    public const int COUNTRY_MELEE_LOG_WIN = 106;
    public const int COUNTRY_MELEE_OCCUPY_CAMP_NO = 107;
    public const int COUNTRY_MELEE_OCCUPY_POINT1 = 108;
    public const int COUNTRY_MY_OFFICIAL_NAME = 109;
    public const int COUNTRY_MY_PRESTIGE_NAME = 110;
    public const int COUNTRY_POSITION_PROPMT = 111;
    public const int COUNTRY_SPECIAL_INPUT_NAME_PROMPT = 112;
    public const int COUNTRY_SPECIAL_PROMPT1 = 113;
    public const int COUNTRY_THANK_SAY = 114;
    public const int COUNTRY_VOTE_LIMIT_LEVEL = 115;
    public const int COUNTRY_WAREND_NEXT_CD = 116;
    public const int COUNTRY_WARING_CD = 117;
    public const int COUNTRY_WARPRE_CD = 118;
    public const int COUNTRY_WAR_BEFORE_END = 119;
    public const int COUNTRY_WAR_CRYSTAL_TITLE_LABEL = 120;
    public const int COUNTRY_WAR_MY_SCORE = 121;
    public const int CROSSBATTLE_CURRENT_LEFT_TIME_LABEL = 122;
    public const int CROSSBATTLE_CURRENT_RANK_LABEL = 123;
    public const int CROSSBATTLE_CURRENT_RATE_LABEL = 124;
    public const int ClickAutoFighstr = 125;
    public const int ClickOkStr = 126;
    public const int ClickSoulTempleStr = 127;
    public const int ClickTouchStr = 128;
    public const int UseSkillBtnStr = 129;
    public const int OpenBagStr = 130;
    public const int OpenFuncUIStr = 131;
    public const int DOWN_HORSE = 132;
    public const int ON_HORSE = 133;
    public const int DUNGEON_DEFAULT_EXIT_BY_SECOND = 134;
    public const int DUNGEON_EXIT_DUNGEON_TEXT = 135;
    public const int DUNGEON_IS_EXIT_DUNGEON = 136;
    public const int DUNGEON_KING_DEFENCE_START = 137;
    public const int DUNGEON_SPEND_AMOUNT_RELIVE = 138;
    public const int DUNGEON_TIMES = 139;
    public const int ENEMY_LEFT = 140;
    public const int FIGHT_WILL_START = 141;
    public const int GROUP_DUNGEON_GOAL_PROMPT = 142;
    public const int GROUP_DUNGEON_MONSTER_GOAL_PROMPT = 143;
    public const int GROUP_TERRITORY_FLAG_HP = 144;
    public const int GROUP_TERRITORY_OCCUPANT = 145;
    public const int GROUP_TERRITORY_TIMELEFT = 146;
    public const int HP_BOTTLE_ADD_NUM = 147;
    public const int ICON_NAME_BTN_FIGHT_RANK = 148;
    public const int ICON_NAME_CONTEST_FIXTURES = 149;
    public const int ICON_NAME_COUNTRY_DEFENCE = 150;
    public const int ICON_NAME_COUNTRY_SCORE_RANK = 151;
    public const int ICON_NAME_CROSS_SERVER = 152;
    public const int ICON_NAME_EXIT_DUNGEON = 153;
    public const int ICON_NAME_HOT_ACTIVTY = 154;
    public const int ICON_NAME_IB_VIP_SCALE_RANK = 155;
    public const int ICON_NAME_LUCKY_PACKAGE = 156;
    public const int ICON_NAME_MYSTERY_SHOP_BTN = 157;
    public const int ICON_NAME_REWARD = 158;
    public const int ICON_NAME_SOUL_FACTORY = 159;
    public const int ICON_NAME_TIME_LIMIT_EXCHANGE = 160;
    public const int ICON_NAME_TLPAYBACKAMOUNT_INGOT = 161;
    public const int ICON_NAME_TLPAYBACK_INTEGRAL = 162;
    public const int ICON_NAME_VIP_UP_TLAWARD = 163;
    public const int ITEM_REWARED_ITEMS = 164;
    public const int LIMIT_TIME_EXCHANGE_IETM_TIP = 165;
    public const int LUCK_RED_ENVELOPE_BTN_RECEIVED = 166;
    public const int LUCK_RED_ENVELOPE_GOT_YB = 167;
    public const int LUCK_RED_ENVELOPE_NEXT = 168;
    public const int LUCK_RED_ENVELOPE_NEXT_EX = 169;
    public const int LUCK_RED_ENVELOPE_RCV = 170;
    public const int LUCK_RED_ENVELOPE_READY = 171;
    public const int LUCK_RED_ENVELOPE_REMAIN = 172;
    public const int PET_NO_OPEN = 173;
    public const int PVP_REQUEST_SENDING = 174;
    public const int PVP_RULE = 175;
    public const int QUEST_COMPLETE = 176;
    public const int RELIVE_DIALOG_IMMEDIATE_TIME = 177;
    public const int RIDINGALONE_MODE_SIMPLE = 178;
    public const int RIDINGALONE_MODE_DIFFICULT = 179;
    public const int RIDINGALONE_MODE_NIGHTMARE = 180;
    public const int RIDINGALONE_MODE_DEAD = 181;
    public const int RIDINGALONE_PROMPT_PASS_NORMAL = 182;
    public const int RIDINGALONE_PROMPT_PASS_DIFFICULT = 183;
    public const int RIDINGALONE_PROMPT_PASS_NIGHTMARE = 184;
    public const int RIDINGALONE_PROMPT_PASS_DEAD = 185;
    public const int RIDINGALONE_RAIDS_PROMPT = 186;
    public const int ROOM_ESCAPSE_COUNT_DOWN = 187;
    public const int ROOM_ESCAPSE_CUR_LEVEL = 188;
    public const int ROOM_ESCAPSE_REMAIN = 189;
    public const int ROOM_ESCAPSE_WIPE = 190;
    public const int SERVER_OPEN_GIFT_CRCV = 191;
    public const int SERVER_OPEN_GIFT_NOTOPEN = 192;
    public const int SERVER_OPEN_GIFT_RCVD = 193;
    public const int SERVER_OPEN_GIFT_TOUT = 194;
    public const int SKY_BOOK_ADDITION_ADD = 195;
    public const int SKY_BOOK_BTN_LABEL_LOCK = 196;
    public const int SKY_BOOK_BTN_LABEL_UNLOCK = 197;
    public const int SKY_BOOK_BTN_LABEL_PUT = 198;
    public const int SKY_BOOK_BTN_LABEL_TAKE = 199;
    public const int SKY_BOOK_CUR_EFFECT = 200;
    public const int SKY_BOOK_CUR_EXP = 201;
    public const int SKY_BOOK_CUR_LEVEL = 202;
    public const int SKY_BOOK_EQUIP_DOWN_LABEL = 203;
    public const int SKY_BOOK_EQUIP_UP_LABEL = 204;
    public const int SKY_BOOK_LOCK_NO_SAVE = 205;
    public const int SKY_BOOK_MAX_LEVEL = 206;
    public const int SKY_BOOK_NEXT_LEVEL = 207;
    public const int SKY_BOOK_NOT_EAT = 208;
    public const int SKY_BOOK_NOT_SELECTED = 209;
    public const int SKY_BOOK_QUICK_LEVELUP = 210;
    public const int SKY_BOOK_QUICK_LEVEL_NEEDPRICE = 211;
    public const int SKY_BOOK_SELL_PRICE = 212;
    /// <summary>
    /// DialogBoxSkyBook.Show formats this row with the book's name as {0} and its price as {1}, so
    /// the row must not use a placeholder above {1}.
    /// </summary>
    public const int SKY_BOOK_SELL_CONFIRM = 213;
    public const int SWORD_COUNT = 214;
    public const int SYSTEM_GET_HONOR = 215;
    public const int SYSTEM_GET_MILITARY_ORDER = 216;
    public const int SYSTEM_USE_MILITARY_ORDER = 217;
    public const int TASK_AUTO_SUBMIT = 218;
    public const int TASK_CAN_ACCEPT_IT = 219;
    public const int TASK_GO_SUMMIT_GROUP_TASK = 220;
    public const int TASK_GO_SUMMIT_TASK = 221;
    public const int TLPAY_BACK_AMOUNT_LIST_ITEM_LABEL = 222;
    public const int VIP_CLOSE = 223;
    public const int VIP_IMMEDIATELY_PAY_MONEY = 224;
    public const int VIP_ITEM_USE_SUCC = 225;
    public const int VIP_ITEM_USE_SUCC_TITLE = 226;
    public const int VIP_LEVELUP_LACK_GOLD = 227;
    public const int VIP_LOOK_SPECIAL = 228;
    public const int VIP_VERGE_TIME_PROMPT = 229;
    public const int VIP_VERGE_TIME_TITLE = 230;
    public const int WARLORD_COMBO_PROMPT = 231;
    public const int WARLORD_DONGZHUO_SCORE = 232;
    public const int WARLORD_ZHUHOU_SCORE = 233;
    public const int WARLORD_ENTER_DONGZHUO_PROMPT = 234;
    public const int WARLORD_ENTER_ZHUHOU_PROMPT = 235;
    public const int WORLD_BOSS_MY_SCORE_TEXT = 236;
    /// <summary>
    /// Week_day holds the highest value, so a code added after it continues at 238.
    /// </summary>
    public const int Week_day = 237;

    /// <summary>
    /// Null until the first GetText call. It is keyed by the parsed ID column, and each value is
    /// the row's Text cell with escaped line breaks turned into real ones.
    /// </summary>
    private static Dictionary<int, string> texts;

    public static bool IsOK(int code)
    {
        // NONE is 0, so only 0 counts as success. Every other value, negative ones included, is a
        // failure, whether or not ErrorCodes.txt has a row for it.
        return code == NONE;
    }

    public static string GetText(int code)
    {
        // Loads the table on first use, so callers need no setup step; every later call finds
        // texts set and reuses the same dictionary.
        if (texts == null)
        {
            Load();
        }
        string text;
        // A code with no row returns its number as text: GetText(9999) gives "9999" when no row
        // has ID 9999, so a missing row shows as a number instead of throwing.
        return texts.TryGetValue(code, out text) ? text : code.ToString();
    }

    public static string GetTextFormat(int code, params object[] args)
    {
        // string.Format throws FormatException when the text names a placeholder index beyond the
        // arguments given, for example a row with {1} formatted with one argument, so literal
        // braces in a row must be doubled. For a code with no row the text is its number, which
        // has no placeholders, so the arguments are dropped.
        return string.Format(GetText(code), args);
    }

    private static void Load()
    {
        // The dictionary is assigned before any row is read, so GetText sees it as loaded from
        // here on and never calls Load a second time.
        texts = new Dictionary<int, string>();
        ResourceUtilReader reader = new ResourceUtilReader(Path.Combine(Application.streamingAssetsPath, "ErrorCodes.txt"));
        // Reads the table one row at a time until NextRow returns false, taking cells by the
        // column headers ID and Text.
        while (reader.NextRow())
        {
            int id;
            // Rows whose ID cell does not parse as an integer, such as a blank row, are skipped
            // instead of failing the load.
            if (int.TryParse(reader.GetValueByCol("ID"), out id))
            {
                // The pattern is a backslash followed by n, two characters, so a cell written as
                // line1\nline2 becomes two lines. A later row with the same ID replaces an earlier
                // one.
                texts[id] = reader.GetValueByCol("Text").Replace("\\n", "\n");
            }
        }
    }
}
