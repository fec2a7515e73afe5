/// <summary>
/// The daily counts of the country's actions (MainPlayer.GetCountryEnterCount).
/// </summary>
public static class ActivityEnterNumType
{
    public const int VOTE = 1;
    public const int DAILY_OFFICE_AWARD = 2;
    public const int KING_SEND_GIFT = 3;
    public const int KING_PUBLISH_TASK = 4;
    public const int BORDER_ALERT = 5;
    public const int FORBID = 6;
}
