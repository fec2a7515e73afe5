/// <summary>
/// The king defence dungeon's state: the wave, the enemies left and the king's hit points.
/// </summary>
public class KingDefenceData
{
    public int mWaveCount;
    public int mEnemyCount;
    public int mKingHp;
    public int mKingMaxHp;
}
