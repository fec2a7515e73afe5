using UnityEngine;

/// <summary>
/// The treasure map's shortcut: the icon of the map item the player used last.
/// </summary>
public class TreasuryIcon : MonoBehaviour
{
    public UISprite icon;

    private int refId = -1;

    public int RefId
    {
        get { return refId; }
        set
        {
            refId = value;
            ItemReference reference = Global.item_mgr.GetReference(value);
            icon.spriteName = reference == null ? string.Empty : UIManager.GetUISprintname(reference.IconFile);
        }
    }
}
