/// <summary>
/// The ways a payment goes: the store of the sign-in service or a prepaid card page.
/// </summary>
public enum ChargeChannel
{
    etw,
    lb,
    mycard,
    gashtw,
    gashhk,
}
