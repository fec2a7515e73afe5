using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A reward tier of the recharge window: the total to pay, its items and the claim button, which is
/// on once the player has paid that much. A claimed tier leaves the list.
/// </summary>
public class ChargeRewardItem : MonoBehaviour
{
    public UILabel amountLabel;
    public ThingItem[] items;
    public UIImageButton claimButton;

    private static readonly List<ChargeRewardItem> shown = new List<ChargeRewardItem>();
    private PayAwardConfig award;

    /// <summary>
    /// The tiers the window shows.
    /// </summary>
    public static int GetItemCount()
    {
        return shown.Count;
    }

    public void SetItem(PayAwardConfig config)
    {
        award = config;
        amountLabel.text = ErrorCodes.GetTextFormat(ErrorCodes.RECHARGE_AWARD_AMOUNT, award.amount);
        int count = award.items == null ? 0 : award.items.Length;
        for (int i = 0; i < items.Length; i++)
        {
            if (i < count)
            {
                items[i].SetItemInfor(Global.item_mgr.GetReference(award.items[i].id), award.items[i].count, false);
            }
            else
            {
                items[i].Clear();
            }
        }
        claimButton.isEnabled = MainPlayer.Instance.vipValue >= award.amount;
    }

    void OnEnable()
    {
        shown.Add(this);
        MainPlayer.OnChargeAwardEvent += OnChargeAward;
    }

    void OnDisable()
    {
        shown.Remove(this);
        MainPlayer.OnChargeAwardEvent -= OnChargeAward;
    }

    void OnClaim()
    {
        MainPlayer.Instance.RequestChargeAward(award.amount);
    }

    private void OnChargeAward(int amount)
    {
        if (amount != award.amount)
        {
            return;
        }
        gameObject.SetActive(false);
        if (RechargeView.Instance != null)
        {
            RechargeView.Instance.SendMessage("OnReceivedAward");
        }
    }
}
