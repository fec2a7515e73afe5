using System.Collections.Generic;

/// <summary>
/// The room escape's ranking, best first.
/// </summary>
public class RoomEscapeRankData
{
    public class RoomEscapeRank
    {
        public string name;
        public int level;
    }

    public List<RoomEscapeRank> rankList = new List<RoomEscapeRank>();
}
