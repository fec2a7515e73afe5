/// <summary>
/// Map types under the names the main screen uses; the numbers are MapType's.
/// </summary>
public class MapBaseConfig
{
    public enum Map_Type
    {
        MAP_CITY = MapType.CITY,
        MAP_ARENA = MapType.ARENA,
    }
}
