/// <summary>
/// The grid of a list shown a page at a time; it lays its cells out as UIGrid does.
/// </summary>
public class PageUIGrid : UIGrid
{
}
