using UnityEngine;

/// <summary>
/// A tab: a checkbox with a badge that counts what waits on the tab.
/// </summary>
public class UITabCheckbox : UICheckbox
{
    public UILabel numberLabel;
    public GameObject numberBadge;

    /// <summary>
    /// Shows the count on the badge; none hides it.
    /// </summary>
    public void SetNumber(int number)
    {
        numberBadge.SetActive(number > 0);
        numberLabel.text = number > 0 ? number.ToString() : string.Empty;
    }
}
