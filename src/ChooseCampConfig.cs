/// <summary>
/// The GameConfig section choose_camp.
/// </summary>
public class ChooseCampConfig
{
    /// <summary>
    /// Gold given for letting the game choose the camp.
    /// </summary>
    public int amount_reward_count { get; set; }
}
