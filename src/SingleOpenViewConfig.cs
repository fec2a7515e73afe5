/// <summary>
/// How a function that opens later is announced: its name, what opens it, its icon.
/// </summary>
public class SingleOpenViewConfig
{
    public string title { get; set; }
    public string condition { get; set; }
    public string icon { get; set; }
}
