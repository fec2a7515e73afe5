/// <summary>
/// Window ids under their third name; the numbers are WindowControl.Win_ID's.
/// </summary>
public enum UIInfo
{
    ServerOpenGiftUI = WindowControl.Win_ID.ServerOpenGiftUI,
    RoomEscapeUI = WindowControl.Win_ID.RoomEscapeUI,
}
