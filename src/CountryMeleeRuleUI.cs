using UnityEngine;

/// <summary>
/// The nation melee's rules window.
/// </summary>
public class CountryMeleeRuleUI : MonoBehaviour
{
    public static GameObject OpenUI()
    {
        return WindowControl.ShowWindowWithCheckCoExist((int)WindowControl.Win_ID.CountryMeleeRuleUI, true, true, true);
    }
}
