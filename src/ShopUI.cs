using GameMessageDefine_SC;
using UnityEngine;

/// <summary>
/// The item shop window; it opens when the server sends the shop's goods.
/// </summary>
public class ShopUI : MonoBehaviour
{
    /// <summary>
    /// Arms the window to open on the server's answer to the request that follows.
    /// </summary>
    public static void Initialize()
    {
        MessageHandlers.Register("StoreData", m => WindowControl.ShowWindowWithCheckCoExist((int)WindowControl.Win_ID.ShopUI, true, true, true));
    }
}
