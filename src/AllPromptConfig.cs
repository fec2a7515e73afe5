/// <summary>
/// The GameConfig section allpromptconfig; the client reads none of its fields.
/// </summary>
public class AllPromptConfig
{
}
