/// <summary>
/// One vote tier of CountryConfig.VoteConfig.
/// </summary>
public class CountryVoteConfig
{
    public int CostAmount { get; set; }
    public int Score { get; set; }
    public int LimitCount { get; set; }
}
