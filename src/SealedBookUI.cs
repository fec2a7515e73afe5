using PrisaRen.Pilgrimage.CommonDefine;
using UnityEngine;

/// <summary>
/// The sky book window: the equipped row, the bag, and the storehouse page; its tabs say which page
/// is open. It redraws when the server changes the books.
/// </summary>
public class SealedBookUI : MonoBehaviour
{
    public static SealedBookUI instance;

    /// <summary>
    /// The open page: "skybook" or "storehouse".
    /// </summary>
    public static string CurrentTab = "skybook";

    public SealedBookItem[] equipItems;
    public SealedBookItem[] bagItems;
    public SkyStoreHouse storeHouse;
    public SealedTip tip;

    void Awake()
    {
        instance = this;
        MainPlayer.Instance.OnSkyChangedEvent += Redraw;
    }

    /// <summary>
    /// The tip has woken by now, so it is known to the slots; it waits hidden until a book is pressed.
    /// </summary>
    void Start()
    {
        tip.gameObject.SetActive(false);
    }

    void OnDestroy()
    {
        MainPlayer.Instance.OnSkyChangedEvent -= Redraw;
        instance = null;
    }

    void OnEnable()
    {
        Redraw();
    }

    private static void Fill(SealedBookItem[] items, ClientSkyBookWithIndex[] books, DragDropItemType type)
    {
        for (int i = 0; i < items.Length; i++)
        {
            items[i].index = i;
            items[i].itemType = type;
            if (i < books.Length)
            {
                items[i].SetInfo(books[i]);
            }
            else
            {
                items[i].SetInfoNone();
            }
        }
    }

    private void Redraw()
    {
        Fill(equipItems, MainPlayer.Instance.SkyBookEquip, DragDropItemType.EquipItem);
        Fill(bagItems, MainPlayer.Instance.SkyBookBag, DragDropItemType.BagItem);
        for (int i = 0; i < storeHouse.storeItemList.Count; i++)
        {
            storeHouse.storeItemList[i].index = i;
            storeHouse.storeItemList[i].itemType = DragDropItemType.StoreItem;
        }
        storeHouse.UpdateStore();
    }

    /// <summary>
    /// The equipped slot whose book is the poorest: lowest quality, then lowest level.
    /// </summary>
    public SealedBookItem GetPoorEquipItem()
    {
        SealedBookItem poorest = null;
        foreach (SealedBookItem item in equipItems)
        {
            ClientSkyBook book = item.Book.skybook;
            if (book == null)
            {
                continue;
            }
            ClientSkyBook worst = poorest == null ? null : poorest.Book.skybook;
            if (worst == null || book.Prop.Quality < worst.Prop.Quality || (book.Prop.Quality == worst.Prop.Quality && book.level < worst.level))
            {
                poorest = item;
            }
        }
        return poorest;
    }

    public static GameObject OpenUI()
    {
        return WindowControl.ShowWindowWithCheckCoExist((int)WindowControl.Win_ID.SealedBookUI, true, true, true);
    }

    void OnTabSkyBook()
    {
        CurrentTab = "skybook";
    }

    void OnTabStoreHouse()
    {
        CurrentTab = "storehouse";
    }

    void OnClose()
    {
        gameObject.SetActive(false);
    }
}
