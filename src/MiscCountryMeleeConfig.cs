/// <summary>
/// The country_melee section of the config.
/// </summary>
public static class MiscCountryMeleeConfig
{
    public static CountryMeleeConfig config
    {
        get { return Global.config.country_melee; }
    }

    public static int countryWarStoreCount
    {
        get { return GetCountryWarStoreConfigs().Length; }
    }

    /// <summary>
    /// A missing store section yields an empty array, so countryWarStoreCount is 0 and callers can
    /// loop without a null check. The config itself is not checked for null.
    /// </summary>
    public static CountryWarStoreConfig[] GetCountryWarStoreConfigs()
    {
        return config.store ?? new CountryWarStoreConfig[0];
    }

    public static ItemsConfig[] GetFirstCountryExAward()
    {
        // A missing award list likewise yields an empty array rather than null.
        return config.first_country_award ?? new ItemsConfig[0];
    }

    public static ItemsConfig[] GetFirstManExAward()
    {
        return config.first_man_award ?? new ItemsConfig[0];
    }
}
