/// <summary>
/// The GameConfig section country: the king election.
/// </summary>
public class CountryConfig
{
    /// <summary>
    /// Entry 0 is the daily free vote; the paid tiers start at 1.
    /// </summary>
    public CountryVoteConfig[] VoteConfig { get; set; }

    public int VoterLimitLevel { get; set; }
}
