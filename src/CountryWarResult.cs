using UnityEngine;

/// <summary>
/// The country war's result window, opened when the war ends.
/// </summary>
public class CountryWarResult : MonoBehaviour
{
    public static GameObject OpenUI()
    {
        return WindowControl.ShowWindowWithCheckCoExist((int)WindowControl.Win_ID.CountryWarResult, true, true, true);
    }
}
