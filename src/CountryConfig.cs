/// <summary>
/// The GameConfig section country: the king election, the offices and the king's powers.
/// </summary>
public class CountryConfig
{
    /// <summary>
    /// Entry 0 is the daily free vote; the paid tiers start at 1.
    /// </summary>
    public CountryVoteConfig[] VoteConfig { get; set; }

    public int VoterLimitLevel { get; set; }

    public CountryOfficeConfig[] offices { get; set; }

    /// <summary>
    /// The rules of the prestige ranking.
    /// </summary>
    public string reput_rank_tips { get; set; }

    public int send_gift_max { get; set; }
    public int publish_task_max { get; set; }
    public int border_alert_max { get; set; }
    public int forbid_max { get; set; }

    /// <summary>
    /// The capitals of the camps.
    /// </summary>
    public int shu_map { get; set; }
    public int wei_map { get; set; }
    public int wu_map { get; set; }
}
