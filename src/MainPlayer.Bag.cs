/*
 * Keeps the bag, the worn equipment and the souls as lists that server messages replace or patch,
 * and answers lookups over them. Bag replaces the capacity, bag and equipment. BagAdd and
 * BagRemove patch the bag by serial number. Souls replaces the souls list and takes its first
 * entry as the main soul. Lookups scan in list order and return the first match or null.
 */
using System;
using System.Collections.Generic;
using GameMessageDefine_SC;
using MsgPacket;

/// <summary>
/// The main player's bag, worn equipment and souls, as the server sends them. An item gained raises
/// OnObtainNewItemAction with the count added and why it came.
/// </summary>
public partial class MainPlayer
{
    public static event Action<ClientItem, int, int> OnObtainNewItemAction;
    public static event Action<int, int> OnSoulChanged;

    private int bagCapacity;
    private List<ClientItem> bag = new List<ClientItem>();
    private List<ClientItem> equips = new List<ClientItem>();
    private List<ClientItem> souls = new List<ClientItem>();

    public ClientItem MainSoul;

    public bool HasEmptyPosInBag(List<ItemCheck> checks)
    {
        // Each check needs one free slot, whatever its item or count. For example, capacity 50
        // holding 48 items fits two checks but not three.
        return bagCapacity - bag.Count >= checks.Count;
    }

    public bool CheckBagFull()
    {
        return bag.Count >= bagCapacity;
    }

    public int BagGetItemCountsByRef(int refid)
    {
        int count = 0;
        foreach (ClientItem item in bag)
        {
            if (item.refid == refid)
            {
                count += item.count;
            }
        }
        return count;
    }

    public ClientItem BagGetByRefid(int refid)
    {
        // Only the first stack with the refid is returned, whereas BagGetItemCountsByRef sums
        // every stack.
        return bag.Find(item => item.refid == refid);
    }

    public ClientItem BagGetBySn(int sn)
    {
        return bag.Find(item => item.sn == sn);
    }

    public ClientItem BagGetItemByIK3(int ik3)
    {
        // Items without a reference are skipped rather than read.
        return bag.Find(item => item.reference != null && item.reference.IK3 == ik3);
    }

    /// <summary>
    /// The first piece of equipment in the bag.
    /// </summary>
    public ClientItem GetEquipItem()
    {
        return bag.Find(item => item.reference != null && item.reference.IK1 == ItemKind1.EQUIP);
    }

    /// <summary>
    /// Whether the player can wear the item: ErrorCodes.NONE, or why not.
    /// </summary>
    public int CanEquipItem(ClientItem item)
    {
        if (item == null || item.reference == null || item.reference.IK1 != ItemKind1.EQUIP)
        {
            return ErrorCodes.ITEM_CANNOT_EQUIP;
        }
        // MeetLevel passes when the player's Level is at least the item's NeedLevel, so level 30
        // may wear an item needing 30.
        return item.reference.MeetLevel(Level) ? ErrorCodes.NONE : ErrorCodes.ITEM_LEVEL_TOO_LOW;
    }

    /// <summary>
    /// Whether the bag holds the stone that forges equipment.
    /// </summary>
    public bool HasComposeEquip()
    {
        return BagGetItemByIK3((int)MainPlayerBagBase.IK3.EQUIP_COMPOSE) != null;
    }

    public ClientItem GetEquipByIK3FromEquips(int ik3)
    {
        return equips.Find(item => item.reference != null && item.reference.IK3 == ik3);
    }

    public int GetSoulCount()
    {
        return souls.Count;
    }

    /// <summary>
    /// Uses an item of this kind from the bag: ErrorCodes.NONE, or why it cannot.
    /// </summary>
    public int BagUseItemByRefid(int refid)
    {
        ClientItem item = BagGetByRefid(refid);
        if (item == null)
        {
            return ErrorCodes.ITEM_NOT_IN_BAG;
        }
        using (Request request = new Request("UseItem"))
        {
            // This only sends the request and returns NONE; the bag is not changed here.
            request.Set("sn", item.sn).Send();
        }
        return ErrorCodes.NONE;
    }

    private static void RegisterBagHandlers()
    {
        MessageHandlers.Register("Bag", m =>
        {
            Instance.bagCapacity = (int)m["capacity"];
            Instance.bag = MessageHandlers.Read<List<ClientItem>>(m, "items");
            Instance.equips = MessageHandlers.Read<List<ClientItem>>(m, "equips");
        });
        MessageHandlers.Register("Souls", m =>
        {
            Instance.souls = MessageHandlers.Read<List<ClientItem>>(m, "souls");
            // An empty souls list clears MainSoul, and OnSoulChanged then gets 0 as the refid.
            Instance.MainSoul = Instance.souls.Count > 0 ? Instance.souls[0] : null;
            Fire(OnSoulChanged, Instance.souls.Count, Instance.MainSoul == null ? 0 : Instance.MainSoul.refid);
        });
        MessageHandlers.Register("BagAdd", m =>
        {
            ClientItem added = MessageHandlers.Read<ClientItem>(m, "item");
            int add = (int)m["add"];
            // An item already held keeps its own instance and takes only the new count. A new
            // serial number is appended instead.
            ClientItem held = Instance.bag.Find(item => item.sn == added.sn);
            if (held == null)
            {
                Instance.bag.Add(added);
            }
            else
            {
                held.count = added.count;
            }
            if (OnObtainNewItemAction != null)
            {
                // Listeners get the bag's own instance, the count gained (not the new total) and
                // the reason code from log.
                OnObtainNewItemAction(held ?? added, add, (int)m["log"]);
            }
        });
        // Every item with the serial number is removed; an unknown serial number changes nothing.
        MessageHandlers.Register("BagRemove", m => Instance.bag.RemoveAll(item => item.sn == (int)m["sn"]));
    }
}
