/// <summary>
/// The GameConfig section group_quest_config; the client reads none of its fields.
/// </summary>
public class GroupQuestConfig
{
}
