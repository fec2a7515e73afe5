using System;
using GameMessageDefine_SC;

/// <summary>
/// The main player's limited-time VIP level-up awards and the lucky package.
/// </summary>
public partial class MainPlayer
{
    public static event Action actionRcvVipUpTLAward;

    private int vipTLAwardCount;
    private bool vipTLAwardAllRecvd;

    /// <summary>
    /// The VIP level-up awards that may be claimed now.
    /// </summary>
    public int GetVipTLAwardCount()
    {
        return vipTLAwardCount;
    }

    public bool IsRecvdAllVipTLAward()
    {
        return vipTLAwardAllRecvd;
    }

    public void GetLuckyPackage() { Send("GetLuckyPackage"); }

    private static void RegisterVipHandlers()
    {
        MessageHandlers.Register("VipTLAward", m =>
        {
            Instance.vipTLAwardCount = (int)m["count"];
            Instance.vipTLAwardAllRecvd = (bool)m["all"];
            Fire(actionRcvVipUpTLAward);
        });
    }
}
