using UnityEngine;

/// <summary>
/// The king defence shop window.
/// </summary>
public class KingDefenceShop : MonoBehaviour
{
    public static GameObject OpenKingDefenceShop()
    {
        return WindowControl.ShowWindowWithCheckCoExist((int)WindowControl.Win_ID.KingDefenceShop, true, true, true);
    }
}
