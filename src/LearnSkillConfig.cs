/// <summary>
/// The GameConfig section learn_skill; the client reads none of its fields.
/// </summary>
public class LearnSkillConfig
{
}
