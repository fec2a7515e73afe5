/// <summary>
/// A day's gift: not open yet, claimable, claimed, or past without a claim.
/// </summary>
public enum LTAwardStatus
{
    NOT_OPEN,
    CAN_RECEIVE,
    RECEIVED,
    TIME_OUT,
}
