/// <summary>
/// Byte codes for invites and the replies to them, plus int states of a trade between two players.
/// Invite kinds run from 1 to 6; a reply is 1 to allow or 2 to refuse.
/// </summary>
public class EchoInviteType
{
    public const byte Trade = 1;
    public const byte Team = 2;
    public const byte Group = 3;
    public const byte PVP = 4;
    public const byte InviteGroupLeague = 5;
    public const byte ApplyGroupLeague = 6;//添加申请帮派（联盟）
}
public class EchoInvite
{
    public const byte ALLOW = 1;
    public const byte REFUSE = 2;
}
/// <summary>
/// 交易状态
/// </summary>
public class P2PTradeState
{
    public const int NONE = 0;
    public const int INVITE = 1;
    public const int INVITED = 2;
    public const int AGREED = 3;
    public const int ITEMLOCKED = 4;
    public const int ITEMTRADE = 5;
}
