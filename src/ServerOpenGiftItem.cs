/*
 * Represents one selectable day entry in the server-open gift list. It shows a colored status note
 * and reports its index to a callback when clicked.
 */
using UnityEngine;
using System;

public class ServerOpenGiftItem : MonoBehaviour
{
    public UILabel lblWaitTime;

    private Action<Int32> onClickCallBackFunc;
    /// <summary>
    /// Stays -1 until the three-argument SetItem runs, so clicks before then are ignored.
    /// </summary>
    private Int32 id = -1;

    public void SetItem(Action<Int32> func, Int32 selectID, Color c, string note = "")
    {
        onClickCallBackFunc = func;
        id = selectID;
        lblWaitTime.text = note;
        lblWaitTime.color = c;
    }

    /// <summary>
    /// Updates only the label, keeping the callback and index set earlier.
    /// </summary>
    public void SetItem( Color c, string note = "")
    {
        lblWaitTime.text = note;
        lblWaitTime.color = c;
    }

    public void SetSelecte()
    {
        UICheckbox v = this.gameObject.GetComponent<UICheckbox>();
        if (v)
        {
            v.isChecked = true;
        }
    }

    private void OnClick()
    {
        if (onClickCallBackFunc != null)
        {
            if(id >= 0)
                onClickCallBackFunc(id);
        }
    }
}
