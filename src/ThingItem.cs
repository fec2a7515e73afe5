using UnityEngine;

/// <summary>
/// An item cell: icon, quality frame and count. A cell that shows tips opens the item's tip when
/// pressed.
/// </summary>
public class ThingItem : MonoBehaviour
{
    public UISprite icon;
    public UISprite frame;
    public UILabel countLabel;

    private ItemReference reference;
    private int count;
    private bool showTip;

    public void SetItemInfor(ItemReference itemRef, int itemCount, bool tip)
    {
        reference = itemRef;
        count = itemCount;
        showTip = tip;
        icon.spriteName = UIManager.GetUISprintname(itemRef.IconFile);
        frame.color = ItemReference.GetColorByQuality(itemRef.Quality);
        countLabel.text = itemCount > 1 ? itemCount.ToString() : string.Empty;
    }

    public void Clear()
    {
        reference = null;
        icon.spriteName = string.Empty;
        countLabel.text = string.Empty;
    }

    void OnClick()
    {
        if (showTip && reference != null)
        {
            ActivitysUI.ShowItemTips(ClientItem.Create(reference.ID, count));
        }
    }
}
