using System;

/// <summary>
/// The pay section of the config (Global.config.pay).
/// </summary>
public static class MiscPayConfig
{
    public static PayConfig config
    {
        get { return Global.config.pay; }
    }

    public static void ForEachCharge(Action<PayAmountConfig> visit)
    {
        if (config.charge != null)
        {
            foreach (PayAmountConfig charge in config.charge)
            {
                visit(charge);
            }
        }
    }

    public static void ForEachAward(Action<PayAwardConfig> visit)
    {
        foreach (PayAwardConfig award in config.award)
        {
            visit(award);
        }
    }

    /// <summary>
    /// The store product of the top-up item of this price for the account type, or null.
    /// </summary>
    public static string TryGetProductId(int amount, AccountType account)
    {
        string found = null;
        ForEachCharge(delegate(PayAmountConfig charge)
        {
            if (charge.RMB == amount && charge.product_ids != null)
            {
                foreach (PayProductId product in charge.product_ids)
                {
                    if (product.account == account)
                    {
                        found = product.id;
                    }
                }
            }
        });
        return found;
    }

    /// <summary>
    /// The position of a one-time item in the top-up list, its bit in OnlyoneHistory; -1 if none.
    /// </summary>
    public static int GetOnlyoneIndex(int rmb)
    {
        PayAmountConfig[] charges = config.charge ?? new PayAmountConfig[0];
        for (int i = 0; i < charges.Length; i++)
        {
            if (charges[i].onlyone && charges[i].RMB == rmb)
            {
                return i;
            }
        }
        return -1;
    }
}
