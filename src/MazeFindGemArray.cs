/// <summary>
/// The GameConfig section mazefindgemConfig; the client reads none of its fields.
/// </summary>
public class MazeFindGemArray
{
}
