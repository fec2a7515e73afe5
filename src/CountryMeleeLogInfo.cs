/// <summary>
/// The nation melee's summary: the last winner camp and first player, and whether the player may
/// claim an award or fight.
/// </summary>
public class CountryMeleeLogInfo
{
    public int winCamp = -1;
    public string firstPlayer = string.Empty;
    public int firstPlayerCamp = -1;
    public bool hasCountryMeleeAward;
    public bool is_open;
}
