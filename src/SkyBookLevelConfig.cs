/// <summary>
/// A sky book's level: the experience it needs, and the money a quick level-up costs.
/// </summary>
public struct SkyBookLevelConfig
{
    public int needexp;
    public int money;
}
