/// <summary>
/// Window ids under their second name; the numbers are WindowControl.Win_ID's.
/// </summary>
public enum WindowID
{
    WindowID_Login_TL_Gift = WindowControl.Win_ID.LoginTLGiftUI,
    WindowID_LuckRedEnvelope = WindowControl.Win_ID.LuckRedEnvelopeUI,
}
