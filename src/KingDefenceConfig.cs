/// <summary>
/// The GameConfig section king_defence.
/// </summary>
public class KingDefenceConfig
{
    /// <summary>
    /// The role id of the king that is defended.
    /// </summary>
    public int KingRefId { get; set; }
    public int MaxWave { get; set; }
    public string NextWaveHint { get; set; }
}
