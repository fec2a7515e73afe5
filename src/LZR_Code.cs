/// <summary>
/// 客户端消息来源于SOCKET
/// </summary>
public class C2SEvent
{
    /// <summary>
    /// Socket event codes start at 100, clear of the small Relation sub-codes that run from 1 to
    /// 14.
    /// </summary>
    public const int Accept = 100;
    public const int Disconnect = 101;
    public const int RecvData = 102;
}
/// <summary>
/// 协议头分类
/// </summary>
public class Protocol
{
    /// <summary>
    /// Relation.Main (115) lies below both SYSTEM (500) and MAX_PROTOCOL (1000).
    /// </summary>
    public const int SYSTEM = 500;
    public const int MAX_PROTOCOL = 1000;

    /// <summary>
    /// 好友协议
    /// </summary>
    public struct Relation
    {
        /// <summary>
        /// Main is on a different scale from the other members. Those run from 1 to 14, with 3, 7
        /// and 9 to 11 left out.
        /// </summary>
        public const int Main = 115;
        public const int AddInvite = 1;
        public const int EchoAdd = 2;
        public const int AddByWhole = 4;
        public const int Delete = 5;
        public const int SyncData = 6;
        public const int QueryInfo = 8;
        public const int OnlineStateChanged = 12;
        public const int AddByName = 13;
        public const int FamiliarityChange = 14;
    }
    /// <summary>
    /// 摆摊Error Code
    /// </summary>
    public static class Stall
    {
        /// <summary>
        /// Each value carries its text through Describe, which is C#'s short form for
        /// DescribeAttribute. Values run from 0 (Ok) to 26 with no gaps.
        /// </summary>
        public enum ErrorCode
        {
            [Describe("成功")]
            Ok = 0,
            [Describe("内部错误")]
            Internal = 1,
            [Describe("级别不足")]
            LevelNotEnough = 2,
            [Describe("此摊位已有主了")]
            StallAlreadyHasOwner = 3,
            [Describe("已在摆摊中")]
            AlreadyStalling = 4,
            [Describe("无效的货物")]
            InvalidGoods = 5,
            [Describe("无效的摆摊时间")]
            InvalidTime = 6,
            [Describe("摊位名字长度超限或其中含有不被允许的字符")]
            InvalidStallName = 7,
            [Describe("摊位吆喝语长度超限或其中含有不被允许的字符")]
            InvalidShopSign = 8,
            /// <summary>
            /// Lack of money has separate codes: 9 when creating a stall and 19 for a buyer. The
            /// code alone tells which side was short.
            /// </summary>
            [Describe("铜钱不足")]
            NotEnoughMoney_ForCreate = 9,
            [Describe("活力不足")]
            NotEnoughVigour_ForCreate = 10,
            [Describe("无效的NPC")]
            InvalidNPC = 11,
            [Describe("太远了")]
            TooFar = 12,
            [Describe("主角已死亡")]
            PlayerDead = 13,
            [Describe("未知错误")]
            Generic = 14,
            [Describe("不是摊位的所有者")]
            NotOwner = 15,
            [Describe("无效的价格")]
            InvalidPrice = 16,
            [Describe("无效的数量")]
            InvalidCount = 17,
            [Describe("买家背包空间不足")]
            NotEnoughBag = 18,
            [Describe("买家铜钱不足")]
            NotEnoughMoney_ForBuyer = 19,
            [Describe("卖家已离线")]
            OwnerNotExists = 20,
            /// <summary>
            /// The text says this is about the seller's money, while NotEnoughMoney_ForBuyer covers
            /// the buyer's shortfall.
            /// </summary>
            [Describe("金钱上溢出（卖家钱太多）")]
            MoneyOverflow = 21,
            [Describe("当前不能摆摊")]
            CannotNow = 22,
            [Describe("摆摊时间已到")]
            TimeOut = 23,
            [Describe("该物品不能被交易")]
            ItemNotTradable = 24,
            [Describe("卖家处于防沉迷状态，不能出售物品")]
            SellerInAntiAddiction = 25,
            [Describe("买家处于沉迷状态，无法购买")]
            BuyerInAntiAddiction = 26,
        }
    }
}
