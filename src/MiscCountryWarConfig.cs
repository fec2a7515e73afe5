/// <summary>
/// The country_war section of the config; null when the config has none.
/// </summary>
public static class MiscCountryWarConfig
{
    public static CountryWarConfig config
    {
        get { return Global.config.country_war; }
    }

    public static int countryWarStoreCount
    {
        get { return GetCountryWarStoreConfigs().Length; }
    }

    public static CountryWarStoreConfig[] GetCountryWarStoreConfigs()
    {
        return config == null || config.store == null ? new CountryWarStoreConfig[0] : config.store;
    }
}
