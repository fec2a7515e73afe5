/// <summary>
/// The GameConfig section warlords_config: the warlords battle.
/// </summary>
public class WarlordsConfig
{
    /// <summary>
    /// The kill streaks that the chat announces.
    /// </summary>
    public int[] combo_prompts { get; set; }
}
