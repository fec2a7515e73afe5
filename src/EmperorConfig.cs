/// <summary>
/// The GameConfig section emperor_config.
/// </summary>
public class EmperorConfig
{
    /// <summary>
    /// The role id of the emperor NPC.
    /// </summary>
    public int EmperorNpcId { get; set; }
}
