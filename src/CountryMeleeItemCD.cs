/// <summary>
/// The seconds before the war or melee shop sells to the player again, as of the server's last word.
/// </summary>
public class CountryMeleeItemCD
{
    public int cd;
}
