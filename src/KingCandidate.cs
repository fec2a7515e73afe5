/// <summary>
/// A candidate of the king election and the charm the votes gave.
/// </summary>
public class KingCandidate
{
    public int player_sn;
    public string name;
    public int score;
    public int occupation;
}
