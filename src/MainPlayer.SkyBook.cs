using System;
using GameMessageDefine_SC;
using LitJson;
using MsgPacket;

/// <summary>
/// The main player's sky books: the equipped row, the bag and the storehouse, a slot an index. The
/// server's answer to each request sends the slots again; a slot that still holds the same book
/// keeps its object, which is updated in place.
/// </summary>
public partial class MainPlayer
{
    public event Action OnSkyChangedEvent;

    public ClientSkyBookWithIndex[] SkyBookEquip = new ClientSkyBookWithIndex[0];
    public ClientSkyBookWithIndex[] SkyBookBag = new ClientSkyBookWithIndex[0];
    public ClientSkyBookWithIndex[] SkyBookStore = new ClientSkyBookWithIndex[0];

    /// <summary>
    /// The first empty slot of the equipped row; -1 when the row is full.
    /// </summary>
    public int GetSkyBookNullPos()
    {
        for (int i = 0; i < SkyBookEquip.Length; i++)
        {
            if (SkyBookEquip[i].skybook == null)
            {
                return i;
            }
        }
        return -1;
    }

    public ClientSkyBookWithIndex[] GetSkyBookStoreHouseEnumerator()
    {
        return SkyBookStore;
    }

    private static void SkyBookRequest(string id, int index, int other)
    {
        using (Request request = new Request(id))
        {
            request.Set("index", index).Set("other", other).Send();
        }
    }

    public void EquipSkyBook(int bagIndex, int equipIndex) { SkyBookRequest("EquipSkyBook", bagIndex, equipIndex); }
    public void UnEquipSkyBook(int index) { SkyBookRequest("UnEquipSkyBook", index, 0); }
    public void StoreSkyBook(int index) { SkyBookRequest("StoreSkyBook", index, 0); }
    public void FetchSkyBook(int index) { SkyBookRequest("FetchSkyBook", index, 0); }

    /// <summary>
    /// Locks a book; source is where it lies: 0 equipped, 1 bag, 2 storehouse.
    /// </summary>
    public void LockSkyBook(int index, int source) { SkyBookRequest("LockSkyBook", index, source); }
    public void UnLockSkyBook(int index, int source) { SkyBookRequest("UnLockSkyBook", index, source); }
    public void SellSkyBook(int index, int source) { SkyBookRequest("SellSkyBook", index, source); }
    public void QuickLevelupSkyBook(int index) { SkyBookRequest("QuickLevelupSkyBook", index, 0); }

    private static ClientSkyBookWithIndex[] UpdateSlots(ClientSkyBookWithIndex[] slots, JsonData books)
    {
        ClientSkyBookWithIndex[] updated = new ClientSkyBookWithIndex[books.Count];
        for (int i = 0; i < books.Count; i++)
        {
            updated[i].index = i;
            JsonData book = books[i];
            if (book == null)
            {
                continue;
            }
            SkyBookReference prop = Global.skybook_mgr.GetReference((int)book["id"]);
            ClientSkyBook held = i < slots.Length ? slots[i].skybook : null;
            if (held == null || held.Prop != prop)
            {
                held = new ClientSkyBook { Prop = prop };
            }
            held.level = (int)book["level"];
            held.exp = (int)book["exp"];
            held.locked = (bool)book["locked"];
            updated[i].skybook = held;
        }
        return updated;
    }

    private static void RegisterSkyBookHandlers()
    {
        MessageHandlers.Register("SkyBooks", m =>
        {
            Instance.SkyBookEquip = UpdateSlots(Instance.SkyBookEquip, m["equip"]);
            Instance.SkyBookBag = UpdateSlots(Instance.SkyBookBag, m["bag"]);
            Instance.SkyBookStore = UpdateSlots(Instance.SkyBookStore, m["store"]);
            Fire(Instance.OnSkyChangedEvent);
        });
    }
}
