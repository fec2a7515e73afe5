using UnityEngine;

/// <summary>
/// The tip of an item: its name in its quality's colour and its count.
/// </summary>
public class ItemTipUI : MonoBehaviour
{
    public UILabel nameLabel;
    public UILabel countLabel;

    public void UpdateItemInfo(ClientItem item, int buttons, string from)
    {
        nameLabel.text = item.reference.Name;
        nameLabel.color = ItemReference.GetColorByQuality(item.reference.Quality);
        countLabel.text = item.count.ToString();
    }
}
