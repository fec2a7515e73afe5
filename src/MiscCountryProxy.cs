/// <summary>
/// The country's maps (Global.config.country).
/// </summary>
public static class MiscCountryProxy
{
    /// <summary>
    /// The capitals of the camps.
    /// </summary>
    public static class CountryChangeAan
    {
        public static int ShuMapId { get { return Global.config.country.shu_map; } }
        public static int WeiMapId { get { return Global.config.country.wei_map; } }
        public static int WuMapId { get { return Global.config.country.wu_map; } }
    }
}
