using System;
using UnityEngine;

/// <summary>
/// A message box: title, text and one or two buttons. A press calls the callback with the button
/// pressed, then the box closes.
/// </summary>
public class CommonMsgBoxUI : MonoBehaviour
{
    public enum ClickType
    {
        First,
        Second,
    }

    public class CommonMsg
    {
        public ClickType ct_;
    }

    public UILabel titleLabel;
    public UILabel textLabel;
    public GameObject firstButton;
    public UILabel firstLabel;
    public GameObject secondButton;
    public UILabel secondLabel;

    private Action<CommonMsg> callback;

    /// <summary>
    /// Opens a box; without a second text it has one button. depth raises the box over others and
    /// pivot aligns its text.
    /// </summary>
    public static GameObject CreateCommonMsgBox(Action<CommonMsg> callback, string title, string text, string first,
        string second = null, int depth = 0, UIWidget.Pivot pivot = UIWidget.Pivot.Center)
    {
        GameObject prefab = Resources.Load("UI/CommonMsgBoxUI") as GameObject;
        GameObject go = NGUITools.AddChild(WindowControl.UIRoot, prefab);
        go.name = prefab.name;
        CommonMsgBoxUI box = go.GetComponent<CommonMsgBoxUI>();
        box.callback = callback;
        box.titleLabel.text = title ?? string.Empty;
        box.textLabel.text = text;
        box.textLabel.pivot = pivot;
        box.textLabel.depth = depth;
        box.firstLabel.text = first;
        box.secondButton.SetActive(second != null);
        box.secondLabel.text = second ?? string.Empty;
        return go;
    }

    void OnFirstClick()
    {
        Press(ClickType.First);
    }

    void OnSecondClick()
    {
        Press(ClickType.Second);
    }

    private void Press(ClickType type)
    {
        if (callback != null)
        {
            callback(new CommonMsg { ct_ = type });
        }
        gameObject.SetActive(false);
        Destroy(gameObject);
    }
}
