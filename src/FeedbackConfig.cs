/// <summary>
/// The GameConfig section feed_back; the client reads none of its fields.
/// </summary>
public class FeedbackConfig
{
}
