using UnityEngine;

/// <summary>
/// An item cell given by a config entry (id and count).
/// </summary>
public class PropsItem : MonoBehaviour
{
    public ThingItem item;

    private ItemsConfig config;

    public void SetItemsConfig(ItemsConfig itemsConfig)
    {
        config = itemsConfig;
        item.SetItemInfor(Global.item_mgr.GetReference(config.id), config.count, true);
    }

    public void Show()
    {
        gameObject.SetActive(true);
    }

    public void Clear()
    {
        config = null;
        item.Clear();
        gameObject.SetActive(false);
    }
}
