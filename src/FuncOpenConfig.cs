/// <summary>
/// A function of the game that opens at a level, or when the player joins a camp.
/// </summary>
public class FuncOpenConfig
{
    public int id { get; set; }
    public int level { get; set; }
    public bool camp { get; set; }
    public SingleOpenViewConfig view { get; set; }
}
