/// <summary>
/// Activity ids under their second name; the numbers are ACTIVITY_DATA_ID's.
/// </summary>
public static class ActivityType
{
    public const int ACT_LOGIN_GIFT = (int)ACTIVITY_DATA_ID.ADI_LOGIN_GIFT;
    public const int ACT_TIME_LIMIT_ITEM_EXCHANGE = (int)ACTIVITY_DATA_ID.ADI_TIMELIMITITEM;
}
