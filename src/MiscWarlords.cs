/// <summary>
/// The warlords battle (Global.config.warlords_config).
/// </summary>
public static class MiscWarlords
{
    /// <summary>
    /// Whether the kill streak is one the chat announces.
    /// </summary>
    public static bool IsComboNeedPrompt(int combo)
    {
        int[] prompts = Global.config.warlords_config.combo_prompts;
        return prompts != null && System.Array.IndexOf(prompts, combo) >= 0;
    }
}
