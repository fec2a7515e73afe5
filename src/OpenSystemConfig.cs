/// <summary>
/// The GameConfig section open_system: the functions and when they open.
/// </summary>
public class OpenSystemConfig
{
    public FuncOpenConfig[] funcs { get; set; }
}
