/// <summary>
/// Base property ids under the names the recharge window uses; the numbers are PropertyDefine.TYPE's.
/// </summary>
public enum ClientRoleAttribute
{
    MonthCardLeftDays = PropertyDefine.TYPE.MONTH_CARD_LEFT_DAYS,

    /// <summary>
    /// Bits of the one-time top-ups already bought, a bit a config entry.
    /// </summary>
    OnlyoneHistory = PropertyDefine.TYPE.ONLYONE_HISTORY,
}
