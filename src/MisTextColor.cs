/// <summary>
/// The colour marks of the labels' text.
/// </summary>
public static class MisTextColor
{
    public const string GREED = "[00ff00]";
    public const string GREEN_START = "[00ff00]";
    public const string RED = "[ff0000]";
    public const string COLOR_END = "[-]";
}
