using System;
using System.Collections.Generic;
using GameMessageDefine_SC;

/// <summary>
/// The main player's reward activities as the server states them: the server-open gift, the
/// single-payment tiers, the pay-back, and the lucky red envelope.
/// </summary>
public partial class MainPlayer
{
    public static event Action OnEventSinglePay;
    public static event Action OnEventTLPayBackAmount;
    public static event Action<bool> OnLuckRedEnvelope;
    public static event Action<int> OnLuckRedEnvelopeRemain;
    public static event Action<string, int> OnLuckRedEnvelopeLog;

    /// <summary>
    /// The day since the server opened, from 1.
    /// </summary>
    public int OSGPassDay;
    private List<int> osgReceived = new List<int>();

    private List<int> singlePayAwarded = new List<int>();
    private List<int> singlePayCanGet = new List<int>();

    /// <summary>
    /// The pay-back tiers claimed, tier i as flag i + 1.
    /// </summary>
    public FlagSet TLPayBackAmountList = new FlagSet();

    private bool luckRedEnvelopeCanRcv;
    private readonly List<LuckRedEnvelopeLog> luckLogs = new List<LuckRedEnvelopeLog>();

    /// <summary>
    /// The gold paid in the accumulated pay activity.
    /// </summary>
    public int TLAccumulatePay { get { return GetBaseProperty((int)PropertyDefine.TYPE.TL_ACCUMULATE_PAY); } }

    /// <summary>
    /// The gold paid in the pay-back activity.
    /// </summary>
    public int TLAccumulatePayBack { get { return GetBaseProperty((int)PropertyDefine.TYPE.TL_PAY_BACK_AMOUNT); } }

    public int TLPayBackIntegral { get { return GetBaseProperty((int)PropertyDefine.TYPE.TL_PAY_BACK_INTEGRAL); } }

    public LTAwardStatus GetOSGDayGiftStatus(int day)
    {
        return ActivityData.GetDayGiftStatus(osgReceived, OSGPassDay, day);
    }

    public bool CanGetOpenServerGift(int day)
    {
        return GetOSGDayGiftStatus(day) == LTAwardStatus.CAN_RECEIVE;
    }

    /// <summary>
    /// Claims today's server-open gift; the server's push marks it claimed.
    /// </summary>
    public void SendGetOpenServerGift()
    {
        Send("SendGetOpenServerGift");
    }

    /// <summary>
    /// Whether the single-payment tier was claimed.
    /// </summary>
    public bool HasGetAwarded(int index)
    {
        return singlePayAwarded.Contains(index);
    }

    /// <summary>
    /// Whether the single-payment tier may be claimed: a payment of its amount was made.
    /// </summary>
    public bool IsCanGetAward(int index)
    {
        return singlePayCanGet.Contains(index);
    }

    public IEnumerable<LuckRedEnvelopeLog> luckRedEnvelopeLogs
    {
        get { return luckLogs; }
    }

    /// <summary>
    /// Whether the player may grab the running round's red envelope.
    /// </summary>
    public bool CanRcvLuckRedEnvelope()
    {
        return luckRedEnvelopeCanRcv && LuckRedEnvelopeProxy.GetCurTimes() >= 0;
    }

    public void ReqLuckRedEnvelopeRemain() { Send("ReqLuckRedEnvelopeRemain"); }
    public void ReqLuckRedEnvelopeRcv() { Send("ReqLuckRedEnvelopeRcv"); }

    private static void RegisterRewardHandlers()
    {
        MessageHandlers.Register("OpenServerGift", m =>
        {
            Instance.OSGPassDay = (int)m["day"];
            Instance.osgReceived = MessageHandlers.Read<List<int>>(m, "received");
        });
        MessageHandlers.Register("SinglePay", m =>
        {
            Instance.singlePayAwarded = MessageHandlers.Read<List<int>>(m, "awarded");
            Instance.singlePayCanGet = MessageHandlers.Read<List<int>>(m, "can");
            Fire(OnEventSinglePay);
        });
        MessageHandlers.Register("TLPayBackAmount", m =>
        {
            Instance.TLPayBackAmountList = MessageHandlers.Read<FlagSet>(m, "claimed");
            Fire(OnEventTLPayBackAmount);
        });
        MessageHandlers.Register("LuckRedEnvelope", m =>
        {
            Instance.luckRedEnvelopeCanRcv = (bool)m["can"];
            Fire(OnLuckRedEnvelope, Instance.luckRedEnvelopeCanRcv);
        });
        MessageHandlers.Register("LuckRedEnvelopeRemain", m => Fire(OnLuckRedEnvelopeRemain, (int)m["remain"]));
        MessageHandlers.Register("LuckRedEnvelopeLog", m =>
        {
            string name = (string)m["name"];
            int amount = (int)m["amount"];
            Instance.luckLogs.Insert(0, new LuckRedEnvelopeLog(XYTime.Now.ToString("HH:mm:ss"), name, amount));
            Fire(OnLuckRedEnvelopeLog, name, amount);
        });
    }
}
