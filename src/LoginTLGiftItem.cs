/*
 * Shows one day cell of the login gift calendar, made of a date and a status sprite chosen from
 * the activity data's status for that day. SetItem stores a zero-based index and a click callback,
 * and a click passes the index back to the owner.
 */
using UnityEngine;
using System;

public class LoginTLGiftItem : MonoBehaviour
{
	public UISprite spStatus;
	public MonthDayUI dateItem;
	private int id = -1;
	private Action<int> onClickCallBackFunc;

	public void OnEnable()
	{
		UpdateStatus();
	}

	public void SetItem(Action<int> func, int selectID, DateTime d)
	{
		this.onClickCallBackFunc = func;
		this.id = selectID;
		dateItem.SetItem(d);
		UpdateStatus();
	}

	public void SetSelected()
	{
		UICheckbox checkbox = gameObject.GetComponent<UICheckbox>();
		if (checkbox)
		{
			checkbox.isChecked = true;
		}
		UpdateStatus();
	}

	public void UpdateStatus()
	{
		// The status lookup is one-based, so cell 0 asks for day 1.
		LTAwardStatus status = ActivityData.Instance.GetLoginGiftStatus(id + 1);
        switch (status)
        {
            case LTAwardStatus.TIME_OUT:
                spStatus.spriteName = "yiguoqi";
                break;
            case LTAwardStatus.CAN_RECEIVE:
                spStatus.spriteName = "kelingqu";
                break;
            case LTAwardStatus.NOT_OPEN:
                spStatus.spriteName = "weikaiqi";
                break;
            case LTAwardStatus.RECEIVED:
                spStatus.spriteName = "yilingqu";
                break;
        }
	}

	void OnClick()
	{
		// Clicks are ignored until SetItem has supplied a callback and a non-negative index.
		if (onClickCallBackFunc != null && id >= 0)
		{
			onClickCallBackFunc(id);
		}
	}

	void OnRcvd()
	{
		UpdateStatus();
	}
}
