using UnityEngine;

/// <summary>
/// A top-up item of the recharge window: the gold it gives and its price. Buying asks the server for
/// an order, which goes to the platform's store.
/// </summary>
public class RechargeItem : MonoBehaviour
{
    public UILabel goldLabel;
    public UILabel priceLabel;
    public UILabel tipLabel;

    private PayAmountConfig config;

    public void SetRechargeItem(PayAmountConfig payAmountConfig)
    {
        config = payAmountConfig;
        goldLabel.text = config.gold.ToString();
        priceLabel.text = config.RMB.ToString();
        tipLabel.text = string.Empty;
        UpdateMonthCard();
    }

    /// <summary>
    /// The month card shows its days left; true when this item is the month card.
    /// </summary>
    public bool UpdateMonthCard()
    {
        if (!config.monthcard)
        {
            return false;
        }
        int days = MainPlayer.Instance.GetBaseProperty((int)ClientRoleAttribute.MonthCardLeftDays);
        tipLabel.text = days > 0 ? ErrorCodes.GetTextFormat(ErrorCodes.RECHARGE_MONTH_CARD_DAYS, days) : string.Empty;
        return true;
    }

    /// <summary>
    /// A one-time item leaves the list once it is bought.
    /// </summary>
    public void UpdateOnlyone()
    {
        if (config.onlyone && MainPlayer.Instance.RechargeOnlyOnePayed(config.RMB))
        {
            gameObject.SetActive(false);
        }
    }

    void OnBuy()
    {
        LBUnity.payType = ChargeChannel.lb;
        GamePL.RequestOrderId(config.RMB, string.Empty);
    }
}
