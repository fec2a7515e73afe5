/// <summary>
/// A titled piece of an activity's description.
/// </summary>
public class DescriptionTag
{
    public string title;
    public string content;
}
