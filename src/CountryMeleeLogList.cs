using System.Collections.Generic;

/// <summary>
/// The history of the nation melee, a round a row.
/// </summary>
public class CountryMeleeLogList
{
    public class CountryMeleeLog
    {
        public string date;

        /// <summary>
        /// The winning camp; -1 when no camp won.
        /// </summary>
        public int winCamp;

        /// <summary>
        /// The rounds the winner has won in a row.
        /// </summary>
        public int continuityCount;
    }

    public List<CountryMeleeLog> logList = new List<CountryMeleeLog>();
}
