/// <summary>
/// The world boss's hit points and the player's score against it.
/// </summary>
public class WorldBossData
{
    public long mWorldBossHp;
    public long mWorldBossMaxHp;
    public int mMyScore;
}
