/// <summary>
/// Small helpers the panels share: number and time texts, camp names and flags.
/// </summary>
public static class GlobalFun
{
    /// <summary>
    /// A count as shown on an item: from 10000 up in units of 10000 (ten thousands), as "3万".
    /// </summary>
    public static string CountFormat(int count)
    {
        if (count >= 10000)
        {
            return ErrorCodes.GetTextFormat(ErrorCodes.COMMON_TEN_THOUSAND, count / 10000);
        }
        return count.ToString();
    }

    /// <summary>
    /// A large number as shown in a health bar: from 100000 up in units of 10000, with one decimal.
    /// </summary>
    public static string CountFormatSupper(int count)
    {
        if (count >= 100000)
        {
            return ErrorCodes.GetTextFormat(ErrorCodes.COMMON_TEN_THOUSAND, (count / 1000 / 10f).ToString("0.#"));
        }
        return count.ToString();
    }

    /// <summary>
    /// A length of seconds in days, hours and minutes, the largest units that are not zero.
    /// </summary>
    public static string formatTime1(int seconds, int style)
    {
        int days = seconds / 86400, hours = seconds / 3600 % 24, minutes = seconds / 60 % 60;
        if (days > 0)
        {
            return ErrorCodes.GetTextFormat(ErrorCodes.COMMON_DAY_HOUR, days, hours);
        }
        if (hours > 0)
        {
            return ErrorCodes.GetTextFormat(ErrorCodes.COMMON_HOUR_MINUTE, hours, minutes);
        }
        return ErrorCodes.GetTextFormat(ErrorCodes.COMMON_MINUTE, minutes);
    }

    public static string GetSpecielCampName(int camp)
    {
        return CampType.GetSpecielCampColorName(camp);
    }

    /// <summary>
    /// The sprite of a camp's small flag; empty outside the player camps.
    /// </summary>
    public static string GetCampFlagIcon(int camp)
    {
        return CampType.IsPlayerCamp(camp) ? "icon_flag_" + camp : string.Empty;
    }

    /// <summary>
    /// The texture of a camp's big flag.
    /// </summary>
    public static string GetCampBigFlag(int camp)
    {
        return "res/gui/flag_big_" + (CampType.IsPlayerCamp(camp) ? camp : CampType.MAX_PLAYER_CAMP) + ".tex";
    }
}
