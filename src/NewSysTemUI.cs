using UnityEngine;

/// <summary>
/// The window of the systems opening next.
/// </summary>
public class NewSysTemUI : MonoBehaviour
{
    /// <summary>
    /// The function that opens next: the closed one of the lowest level; null when all are open.
    /// </summary>
    public static SingleOpenViewConfig GetViewConfig()
    {
        SingleOpenViewConfig next = null;
        int nextLevel = int.MaxValue;
        foreach (FuncOpenConfig func in FuncOpenDefine.Funcs)
        {
            if (!FuncOpenDefine.IsOpen(func.id) && func.level < nextLevel && func.view != null)
            {
                next = func.view;
                nextLevel = func.level;
            }
        }
        return next;
    }

    public static GameObject ShowNewSysTemUI()
    {
        return WindowControl.ShowWindowWithCheckCoExist((int)WindowControl.Win_ID.NewSysTemUI, true, true, true);
    }
}
