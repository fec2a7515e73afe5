/// <summary>
/// The country section of the config (Global.config.country): vote tiers, offices and the king's
/// powers.
/// </summary>
public static class MiscCountryConfig
{
    public static CountryConfig config
    {
        get { return Global.config.country; }
    }

    public static int SendGiftMaxCount { get { return config.send_gift_max; } }
    public static int PublishTaskMaxCount { get { return config.publish_task_max; } }
    public static int BorderAlertMaxCount { get { return config.border_alert_max; } }
    public static int ForbidMaxCount { get { return config.forbid_max; } }

    public static int GetVoteCost(int index)
    {
        return config.VoteConfig[index].CostAmount;
    }

    private static CountryOfficeConfig GetOffice(int opId)
    {
        if (config.offices != null)
        {
            foreach (CountryOfficeConfig office in config.offices)
            {
                if (office.id == opId)
                {
                    return office;
                }
            }
        }
        return null;
    }

    /// <summary>
    /// The office's name; "none" for no office.
    /// </summary>
    public static string GetOfficialName(int opId)
    {
        CountryOfficeConfig office = GetOffice(opId);
        return office == null ? ErrorCodes.GetText(ErrorCodes.COMMON_NONE) : office.name;
    }

    /// <summary>
    /// The title shown over the office's holder.
    /// </summary>
    public static string GetHeadString(int opId)
    {
        CountryOfficeConfig office = GetOffice(opId);
        return office == null ? string.Empty : office.head;
    }

    /// <summary>
    /// The items the office's holder may claim each day; null for none.
    /// </summary>
    public static ItemsConfig[] GetDailyAward(int opId)
    {
        CountryOfficeConfig office = GetOffice(opId);
        return office == null ? null : office.award;
    }

    public static bool IsKing(int opId)
    {
        CountryOfficeConfig office = GetOffice(opId);
        return office != null && office.king;
    }

    public static string GetReputRankTips()
    {
        return config.reput_rank_tips;
    }
}
