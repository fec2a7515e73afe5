/// <summary>
/// The ids of a role's base properties, the one table that ClientRoleAttribute and
/// ClientRole.BASE_ROLE_* name too.
/// </summary>
public class PropertyDefine
{
    public enum TYPE
    {
        LEVEL = 1,
        HP = 2,
        MAXHP = 3,
        CAMP = 4,
        EXPERIENCE = 5,
        MONEY = 6,
        AMOUNT = 7,
        HP_BOTTLE = 8,
        HONOR = 9,
        REPUTATION = 10,
        MILITARY_ORDERS = 11,
        FIGHT_VALUE = 12,
        VIP_LEVEL = 13,
        VIP_VALUE = 14,
        MONTH_CARD_SCORE = 15,
        MONTH_CARD_LEFT_DAYS = 16,
        ONLYONE_HISTORY = 17,
        WARLORD_COMBOCOUNT = 18,
        /// <summary>
        /// The player's office in the country (CountryConfig.offices); 0 for none.
        /// </summary>
        COUNTRY_POSITION_KING = 19,
        BASE_STYLE = 21,
        OCCUPATION = 22,
        SKILL_POINT = 23,
        TL_ACCUMULATE_PAY = 24,
        TL_PAY_BACK_AMOUNT = 25,
        TL_PAY_BACK_INTEGRAL = 26,
        TEMP_CAMP = 27,
        GROUP_TYPE = 28,

        /// <summary>
        /// The country war's count-down in seconds (its state changes with it).
        /// </summary>
        COUNTRY_WAR_CD = 67,

        /// <summary>
        /// The nation melee awards the player has claimed.
        /// </summary>
        COUNTRY_MELEE_AWARD = 74,
    }
}
