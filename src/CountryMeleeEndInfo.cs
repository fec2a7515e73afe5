/// <summary>
/// The result of a nation melee: the camps' scores and first players, the player's rewards, and the
/// winning camp (-1 for none).
/// </summary>
public class CountryMeleeEndInfo
{
    public int shuScore;
    public int weiScore;
    public int wuScore;
    public string shuFirst;
    public string weiFirst;
    public string wuFirst;
    public int exp;
    public int honour;
    public int money;
    public int reput;
    public int winCamp;
}
