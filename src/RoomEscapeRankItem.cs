using UnityEngine;

/// <summary>
/// A row of the room escape's ranking.
/// </summary>
public class RoomEscapeRankItem : MonoBehaviour
{
    public UILabel rankLabel;
    public UILabel nameLabel;
    public UILabel levelLabel;

    public void Set(int rank, RoomEscapeRankData.RoomEscapeRank data)
    {
        rankLabel.text = rank.ToString();
        nameLabel.text = data.name;
        levelLabel.text = data.level.ToString();
    }
}
