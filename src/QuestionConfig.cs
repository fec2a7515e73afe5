/// <summary>
/// The GameConfig section question; the client reads none of its fields.
/// </summary>
public class QuestionConfig
{
}
