using System;
using System.Collections.Generic;
using GameMessageDefine_SC;
using MsgPacket;

/// <summary>
/// The reward activities' state: the login gift's days, the accumulated pay tiers claimed, and the
/// result of an item exchange.
/// </summary>
public partial class ActivityData
{
    public static event Action OnRcvdTLLoginGiftCB;
    public static event Action OnEventConsumeIngotAward;
    public static event Action<int, int> OnTimeLimitItemExchangeResult;

    private int loginGiftDay;
    private List<int> loginGiftReceived = new List<int>();

    /// <summary>
    /// The accumulated pay tiers claimed, tier i as flag i + 1.
    /// </summary>
    private FlagSet consumeIngotClaimed = new FlagSet();

    /// <summary>
    /// Today's day of the login gift activity, from 1.
    /// </summary>
    public int GetLoginGiftCurDay()
    {
        return loginGiftDay;
    }

    public LTAwardStatus GetLoginGiftStatus(int day)
    {
        return GetDayGiftStatus(loginGiftReceived, loginGiftDay, day);
    }

    /// <summary>
    /// A day's gift of a daily gift activity, by the days claimed and today's day (both from 1).
    /// </summary>
    public static LTAwardStatus GetDayGiftStatus(List<int> received, int today, int day)
    {
        if (received.Contains(day))
        {
            return LTAwardStatus.RECEIVED;
        }
        if (day > today)
        {
            return LTAwardStatus.NOT_OPEN;
        }
        return day == today ? LTAwardStatus.CAN_RECEIVE : LTAwardStatus.TIME_OUT;
    }

    /// <summary>
    /// Claims today's login gift.
    /// </summary>
    public void RcvTLLoginGift()
    {
        using (Request request = new Request("RcvTLLoginGift"))
        {
            request.Set("day", loginGiftDay).Send();
        }
    }

    /// <summary>
    /// Whether the config has accumulated pay tiers.
    /// </summary>
    public static bool CheckConsumeIngotConfig()
    {
        TLPayAmountArrayConfig section = Global.config.tl_pay_amount;
        return section != null && section.config != null && section.config.Length > 0;
    }

    public bool IsConsumeIngotAward(int flag)
    {
        return consumeIngotClaimed.IsSet(flag);
    }

    public ChargeAwardStatus GetConsumeIngotAwardStatus(int index, int amount)
    {
        if (IsConsumeIngotAward(index + 1))
        {
            return ChargeAwardStatus.RECEIVED;
        }
        return MainPlayer.Instance.TLAccumulatePay >= amount ? ChargeAwardStatus.CAN_RECEIVE : ChargeAwardStatus.NOT_CHARGE_ENOUGH;
    }

    public void ReqConsumeIngotAward(int index)
    {
        using (Request request = new Request("ReqConsumeIngotAward"))
        {
            request.Set("index", index).Send();
        }
    }

    private static void Fire(Action handler)
    {
        if (handler != null)
        {
            handler();
        }
    }

    private static void RegisterRewardHandlers()
    {
        MessageHandlers.Register("LoginGift", m =>
        {
            Instance.loginGiftDay = (int)m["day"];
            Instance.loginGiftReceived = MessageHandlers.Read<List<int>>(m, "received");
            Fire(OnRcvdTLLoginGiftCB);
        });
        MessageHandlers.Register("ConsumeIngotAward", m =>
        {
            Instance.consumeIngotClaimed = MessageHandlers.Read<FlagSet>(m, "claimed");
            Fire(OnEventConsumeIngotAward);
        });
        MessageHandlers.Register("TimeLimitItemExchange", m =>
        {
            if (OnTimeLimitItemExchangeResult != null)
            {
                OnTimeLimitItemExchangeResult((int)m["source"], (int)m["dest"]);
            }
        });
    }
}
