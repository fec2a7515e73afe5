using UnityEngine;

/// <summary>
/// The function menu that slides in over the main screen. When it has slid, the main screen's
/// button works again (MianFaceUI.HideMainFaceFinished).
/// </summary>
public class FuncUI : MonoBehaviour
{
    public GameObject menu;
    public UILabel childLabel;
    public GameObject guideButton;

    private static FuncUI Instance
    {
        get { return WindowControl.ShowWindowWithCheckCoExist((int)WindowControl.Win_ID.FuncUI, false, false, true).GetComponent<FuncUI>(); }
    }

    private void Slide(bool open)
    {
        TweenPosition tween = TweenPosition.Begin(menu, 0.3f, new Vector3(open ? 0f : 400f, 0f, 0f));
        tween.eventReceiver = gameObject;
        tween.callWhenFinished = "OnSlideFinished";
    }

    void OnSlideFinished()
    {
        menu.SetActive(menu.transform.localPosition.x == 0f);
        MianFaceUI.HideMainFaceFinished();
    }

    public static void ShowFuncObj()
    {
        FuncUI ui = Instance;
        ui.menu.SetActive(true);
        ui.Slide(true);
    }

    public static void CloseFuncObj()
    {
        Instance.Slide(false);
    }

    public static void ShowAndCloseFuncObj()
    {
        FuncUI ui = Instance;
        if (ui.menu.activeSelf)
        {
            ui.Slide(false);
        }
        else
        {
            ShowFuncObj();
        }
    }

    /// <summary>
    /// Opens the menu on one function's page.
    /// </summary>
    public static void ShowChild(int funType)
    {
        ShowFuncObj();
        Instance.childLabel.text = funType.ToString();
    }

    /// <summary>
    /// Points the running novice guide at the menu's button.
    /// </summary>
    public static void DoNoviceGuideUI_static()
    {
        FuncUI ui = Instance;
        NoviceGuideUI.SetGuideUI_static(null, ui.guideButton, "OnClick", ui.guideButton, NoviceGuideUI.ArrowDir.UP, false, string.Empty, true);
    }
}
