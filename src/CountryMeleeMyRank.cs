/// <summary>
/// The player's score in the nation melee and rank (0 for not ranked).
/// </summary>
public class CountryMeleeMyRank
{
    public int score;
    public int rank;
}
