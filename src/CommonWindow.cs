/// <summary>
/// Window ids under their fourth name; the numbers are WindowControl.Win_ID's.
/// </summary>
public enum CommonWindow
{
    SelectCampUI = WindowControl.Win_ID.SelectCampUI,
}
