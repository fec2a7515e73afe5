/*
 * Shows one reward row of the ingot consumption activity. SetItem takes a row index and a config,
 * writes the description, fills the reward slots, then asks ActivityData for this row's status and
 * shows the matching marker. OnRcvGift sends the claim request for the stored index.
 */
using UnityEngine;
using System.Collections.Generic;

public class ConsumeIngotItem : MonoBehaviour {
    public UILabel awardDesc;
    public List<ThingItem> items;
    public GameObject canReceiveObj;
    public GameObject receivedObj;

    public UILabel lblSure;

    private ItemsConfig[] itemsConfigs;

    private int itemIndex = 0;
    /// <summary>
    /// Holds config.value for the status query; it stays -1 until SetItem runs.
    /// </summary>
    private int specifyAmount = -1;

    public void SetItem(int index, TLPayAmountConfig config) {
        lblSure.text = ErrorCodes.GetText(ErrorCodes.COMMON_RECEIVE);

        itemIndex = index;
        specifyAmount = config.value;

        awardDesc.text = config.tip;
        itemsConfigs = config.award;

        int ic = items.Count;
        int cc = itemsConfigs.Length;
        // Slots beyond the award array, or whose item id has no reference, are cleared. For
        // example, with 4 slots and 2 awards, slots 2 and 3 are cleared.
        for (int i = 0; i < ic; ++i) {
            if (i < cc) {
                ItemReference ir = Global.item_mgr.GetReference(itemsConfigs[i].id);
                if (ir != null) {
                    items[i].SetItemInfor(ir, itemsConfigs[i].count, true);
                } else {
                    items[i].Clear();
                }
            } else {
                items[i].Clear();
            }
        }

        ChargeAwardStatus status = ActivityData.Instance.GetConsumeIngotAwardStatus(itemIndex, specifyAmount);
        SetAwardStatus(status);
    }

    public void SetAwardStatus(ChargeAwardStatus status) {
        // A status other than these three leaves both markers as they were.
        switch (status) {
            case ChargeAwardStatus.NOT_CHARGE_ENOUGH:
                canReceiveObj.SetActive(false);
                receivedObj.SetActive(false);
                break;
            case ChargeAwardStatus.CAN_RECEIVE:
                canReceiveObj.SetActive(true);
                receivedObj.SetActive(false);
                break;
            case ChargeAwardStatus.RECEIVED:
                canReceiveObj.SetActive(false);
                receivedObj.SetActive(true);
                break;
        }
    }

    public void OnRcvGift() {
        // Sends the zero-based index stored by SetItem.
        ActivityData.Instance.ReqConsumeIngotAward(itemIndex);
    }

}
