/// <summary>
/// An item and count that must fit in the bag.
/// </summary>
public class ItemCheck
{
    public int itemRef;
    public int itemCnt;
}
