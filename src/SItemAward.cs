/// <summary>
/// An item of a dungeon's result.
/// </summary>
public class SItemAward
{
    public int itemId;
    public int itemCount;
}
