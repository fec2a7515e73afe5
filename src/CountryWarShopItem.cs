using UnityEngine;

/// <summary>
/// A good of the war or melee shop: the item, its count and price, and the buy button.
/// </summary>
public class CountryWarShopItem : MonoBehaviour
{
    public ThingItem item;
    public UILabel nameLabel;
    public UILabel priceLabel;

    private int index;

    public void SetCountryWarStoreConfig(int storeIndex, CountryWarStoreConfig config)
    {
        index = storeIndex;
        ItemReference reference = Global.item_mgr.GetReference(config.item_id);
        item.SetItemInfor(reference, config.count, true);
        nameLabel.text = reference.Name;
        priceLabel.text = config.price.ToString();
    }

    void OnBuy()
    {
        MainPlayer.Instance.BuyCountryWarShopItem(index);
    }
}
