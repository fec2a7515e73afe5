using UnityEngine;

/// <summary>
/// The country window, which holds the country's pages (election, offices, war, melee).
/// </summary>
public class CountryUI : MonoBehaviour
{
    public static void CloseUI()
    {
        WindowControl.CloseWindow((int)WindowControl.Win_ID.CountryUI);
    }
}
