using UnityEngine;

/// <summary>
/// A group of tabs, its children; the selected tab is checked and the others not.
/// </summary>
public class TabButtonGroup : MonoBehaviour
{
    private string selected = string.Empty;

    public string selectedTabName
    {
        get { return selected; }
        set
        {
            selected = value;
            foreach (UICheckbox tab in GetComponentsInChildren<UICheckbox>(true))
            {
                tab.isChecked = tab.name == value;
            }
        }
    }
}
