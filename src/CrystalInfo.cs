/// <summary>
/// A camp's crystal in the country war and its hit points.
/// </summary>
public class CrystalInfo
{
    public int cur_hp;
    public int total_hp;
}
