using System;
using System.Collections.Generic;
using GameMessageDefine_SC;
using MsgPacket;

/// <summary>
/// The main player's VIP level and top-ups: the gold paid counts towards the VIP levels
/// (Global.config.pay.vip_values), and each reward tier of the total paid is claimed once.
/// </summary>
public partial class MainPlayer
{
    public static event Action OnDayChangeEvent;

    /// <summary>
    /// A reward tier of the total paid was claimed; the argument is the tier's total.
    /// </summary>
    public static event Action<int> OnChargeAwardEvent;

    private readonly List<int> rcvdChargeAwards = new List<int>();

    public int vipLevel { get { return GetBaseProperty((int)PropertyDefine.TYPE.VIP_LEVEL); } }

    /// <summary>
    /// The gold paid in all, which the VIP levels count.
    /// </summary>
    public int vipValue { get { return GetBaseProperty((int)PropertyDefine.TYPE.VIP_VALUE); } }

    public int MaxVipLevel
    {
        get { return MiscPayConfig.config == null || MiscPayConfig.config.vip_values == null ? 0 : MiscPayConfig.config.vip_values.Length; }
    }

    public bool IsVip()
    {
        return vipLevel > 0;
    }

    public bool HasNextVipLevel(int level)
    {
        return level < MaxVipLevel;
    }

    /// <summary>
    /// The gold paid that the next VIP level needs; the top level's at the top.
    /// </summary>
    public int GetVipMaxValue()
    {
        if (MaxVipLevel == 0)
        {
            return 0;
        }
        return MiscPayConfig.config.vip_values[Math.Min(vipLevel, MaxVipLevel - 1)];
    }

    /// <summary>
    /// Whether the one-time top-up of this price was bought: its bit in OnlyoneHistory.
    /// </summary>
    public bool RechargeOnlyOnePayed(int rmb)
    {
        int index = MiscPayConfig.GetOnlyoneIndex(rmb);
        return index >= 0 && (GetBaseProperty((int)ClientRoleAttribute.OnlyoneHistory) & (1 << index)) != 0;
    }

    public bool IsRcvdChargeAward(int amount)
    {
        return rcvdChargeAwards.Contains(amount);
    }

    public void RequestChargeAward(int amount)
    {
        using (Request request = new Request("RequestChargeAward"))
        {
            request.Set("amount", amount).Send();
        }
    }

    private static void RegisterRechargeHandlers()
    {
        MessageHandlers.Register("DayChange", m =>
        {
            if (OnDayChangeEvent != null)
            {
                OnDayChangeEvent();
            }
        });
        MessageHandlers.Register("ChargeAwardList", m =>
        {
            Instance.rcvdChargeAwards.Clear();
            Instance.rcvdChargeAwards.AddRange(MessageHandlers.Read<List<int>>(m, "amounts"));
        });
        MessageHandlers.Register("ChargeAward", m =>
        {
            int amount = (int)m["amount"];
            Instance.rcvdChargeAwards.Add(amount);
            if (OnChargeAwardEvent != null)
            {
                OnChargeAwardEvent(amount);
            }
        });
    }
}
