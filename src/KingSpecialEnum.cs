/// <summary>
/// The king's powers.
/// </summary>
public enum KingSpecialEnum
{
    SendGift,
    PublishTask,
    KingApprid,
    BorderAlert,
    ForbidSpeak,
}
