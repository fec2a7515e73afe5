/*
 * Asks the player to confirm an action on the sky book in skyBookWith and carries it out on OK;
 * callers set itemType and skyBookWith before Show. Only sell mode fills the text and acts, and
 * other modes show and hide the box with its text unchanged.
 */
using PrisaRen.Pilgrimage.CommonDefine;
using UnityEngine;

/// <summary>
/// The sky book confirmation: mode 2 asks to sell the book for its price.
/// </summary>
public class DialogBoxSkyBook : MonoBehaviour
{
    public const int MODE_SELL = 2;

    public DragDropItemType itemType;
    public ClientSkyBookWithIndex skyBookWith;
    public UILabel contentLabel;

    private int mode;

    public void Show(int showMode)
    {
        mode = showMode;
        if (mode == MODE_SELL)
        {
            contentLabel.text = ErrorCodes.GetTextFormat(ErrorCodes.SKY_BOOK_SELL_CONFIRM, skyBookWith.skybook.Prop.Name, skyBookWith.skybook.Prop.Price);
        }
        gameObject.SetActive(true);
    }

    void OnOK()
    {
        if (mode == MODE_SELL)
        {
            // EquipItem gives 0, BagItem 1, and any other type 2.
            int source = itemType == DragDropItemType.EquipItem ? 0 : itemType == DragDropItemType.BagItem ? 1 : 2;
            MainPlayer.Instance.SellSkyBook(skyBookWith.index, source);
        }
        gameObject.SetActive(false);
    }

    void OnCancel()
    {
        gameObject.SetActive(false);
    }
}
