using PrisaRen.Pilgrimage.CommonDefine;
using UnityEngine;

/// <summary>
/// A slot of the sky book window: the book's icon and level, or empty. Pressing a book opens its tip.
/// </summary>
public class SealedBookItem : MonoBehaviour
{
    public int index;
    public DragDropItemType itemType;
    public UISprite icon;
    public UILabel levelLabel;

    private ClientSkyBookWithIndex book;

    public ClientSkyBookWithIndex Book
    {
        get { return book; }
    }

    public void SetInfo(ClientSkyBookWithIndex skyBookWith)
    {
        if (skyBookWith.skybook == null)
        {
            SetInfoNone();
            return;
        }
        SetInfoTip(skyBookWith);
    }

    /// <summary>
    /// Shows the book without taking the slot's index, as the tips do.
    /// </summary>
    public void SetInfoTip(ClientSkyBookWithIndex skyBookWith)
    {
        book = skyBookWith;
        icon.spriteName = "skybook_" + skyBookWith.skybook.Prop.ID;
        icon.color = ItemReference.GetColorByQuality(skyBookWith.skybook.Prop.Quality);
        levelLabel.text = "Lv" + skyBookWith.skybook.level;
    }

    public void SetInfoNone()
    {
        book.skybook = null;
        icon.spriteName = string.Empty;
        levelLabel.text = string.Empty;
    }

    void OnClick()
    {
        if (book.skybook != null && SealedTip.instance != null)
        {
            SealedTip.instance.itemType = itemType;
            SealedTip.instance.SetInfo(book);
            SealedTip.instance.Show(transform.position);
        }
    }
}
