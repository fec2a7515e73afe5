using UnityEngine;

/// <summary>
/// The tip of a piece of equipment: its name in its quality's colour, its slot and its level.
/// </summary>
public class EquipTipUI : MonoBehaviour
{
    public UILabel nameLabel;
    public UILabel partLabel;
    public UILabel levelLabel;

    public void UpdateEquipInfo(ClientItem item, int buttons, string from)
    {
        nameLabel.text = item.reference.Name;
        nameLabel.color = ItemReference.GetColorByQuality(item.reference.Quality);
        partLabel.text = ItemKind3.GetEquipPartName(item.reference.IK3);
        levelLabel.text = item.reference.NeedLevel.ToString();
    }
}
