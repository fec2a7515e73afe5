/// <summary>
/// A sky book the player has: its row in the sky book table, level, experience and lock.
/// </summary>
public class ClientSkyBook
{
    public SkyBookReference Prop;
    public int level;
    public int exp;
    public bool locked;

    /// <summary>
    /// The money a quick level-up from this level costs.
    /// </summary>
    public int GetMoneyLevelUpNeed()
    {
        if (Prop.LevelConf == null || level < 0 || level >= Prop.LevelConf.Length)
        {
            return 0;
        }
        return Prop.LevelConf[level].money;
    }
}
