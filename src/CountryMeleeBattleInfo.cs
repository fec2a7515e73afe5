using System.Collections.Generic;

/// <summary>
/// The nation melee's battle: the camps' scores and who holds each golem, with the camps' shares of
/// it in percent.
/// </summary>
public class CountryMeleeBattleInfo
{
    public class CountryMeleeGolemInfo
    {
        public string golemName;

        /// <summary>
        /// The occupying camp; -1 for none.
        /// </summary>
        public int occupyCamp;
        public int shuPoint;
        public int weiPoint;
        public int wuPoint;
        public int remainPoint;
    }

    public int shuScore;
    public int weiScore;
    public int wuScore;
    public List<CountryMeleeGolemInfo> meleeGolemList = new List<CountryMeleeGolemInfo>();
}
