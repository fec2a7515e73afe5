/// <summary>
/// An effect a sky book gives at a level: the held effect (HoldEffectType) and its amount.
/// </summary>
public struct SkyBookEffectConfig
{
    public int level;
    public int funcid;
    public int p1;
}
