/// <summary>
/// A pay tier's award: not paid enough yet, claimable, or claimed.
/// </summary>
public enum ChargeAwardStatus
{
    NOT_CHARGE_ENOUGH,
    CAN_RECEIVE,
    RECEIVED,
}
