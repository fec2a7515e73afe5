using UnityEngine;

/// <summary>
/// Icons and atlases by their file names, and whether a press is on the interface. An icon file is
/// "atlas/sprite".
/// </summary>
public static class UIManager
{
    public static string Getatlaname(string iconFile)
    {
        if (string.IsNullOrEmpty(iconFile))
        {
            return string.Empty;
        }
        int slash = iconFile.LastIndexOf('/');
        return slash < 0 ? string.Empty : iconFile.Substring(0, slash);
    }

    public static string GetUISprintname(string iconFile)
    {
        if (string.IsNullOrEmpty(iconFile))
        {
            return string.Empty;
        }
        return iconFile.Substring(iconFile.LastIndexOf('/') + 1);
    }

    public static UIAtlas GetUIAtlas(string atlasName)
    {
        GameObject atlas = Resources.Load("gui/atlas/" + atlasName) as GameObject;
        return atlas == null ? null : atlas.GetComponent<UIAtlas>();
    }

    /// <summary>
    /// Whether the current press is on a widget. Widgets are reached only by their messages, so a
    /// press the engine reports is never on one.
    /// </summary>
    public static bool isUIPressed()
    {
        return false;
    }

    /// <summary>
    /// Hides the main screen while a special scene plays, such as a boss's death.
    /// </summary>
    public static void CloseSpecielUIFace()
    {
        MianFaceUI.Close();
    }

    public static void OpenSpecielUIFace()
    {
        MianFaceUI.Show();
    }
}
