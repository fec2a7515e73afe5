/*
 * Runs the login gift window. It builds one LoginTLGiftItem cell per day of the activity, shows
 * the selected day's rewards and comment, and enables the receive button only when that day's
 * reward can be received. Cells report clicks through OnSelectItems, which also runs on enable for
 * the current day and again when the received-gift event fires. Receiving first checks that the
 * server day has not changed since the selection and that the bag has room for the shown rewards,
 * then asks the activity data to receive the gift.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using MsgPacket;

public class LoginTLGiftUI : MonoBehaviour
{
    public UIImageButton btnReceive;
    public ThingItem[] awardItems;
    public UILabel lblTips;
    public UIGrid grid;
    public UIDraggablePanel dragPanel;
    public GameObject itemTemplate;

    private int selectedID;
    private DateTime lastSelectedTime;
    private LimitTimeSection[] giftConfig;
    private List<LoginTLGiftItem> daysItem = new List<LoginTLGiftItem>(); 
    private List<ItemCheck> itemChecks = new List<ItemCheck>();

    /// <summary>
    /// Set in Awake and cleared in OnDestroy; CloseUI hides the window through it and does nothing
    /// when no window exists.
    /// </summary>
    private static LoginTLGiftUI instance = null;

    public static void OpenUI()
    {
        WindowControl.ShowWindowWithCheckCoExist((int)WindowID.WindowID_Login_TL_Gift);
    }

    public static void CloseUI()
    {
        if (instance)
        {
            instance.gameObject.SetActive(false);
        }
    }

	void Awake()
    {
        instance = this;
        ActivityData.OnRcvdTLLoginGiftCB += OnRcvd;
        // Builds one cell per day of the activity window, capped by config length and 100.
        giftConfig = Global.config.logingift_config.items;
        DateTime start, end;
        int days = 0;
        ActivityReference act = Global.activity_mgr.GetReference(ActivityType.ACT_LOGIN_GIFT);
        try
        {
            // Both dates start in the server's current year; a window whose end month precedes its
            // begin month crosses the new year. The end day counts whole, so the window has ended
            // only a day after its end date.
            start = new DateTime(XYTime.ServerTime.Year, act.BeginMonth, act.BeginDay, 0, 0, 0);
            end = new DateTime(XYTime.ServerTime.Year, act.EndMonth, act.EndDay, 0, 0, 0);
            ActivityReference.AcrossNewYear(ref start, ref end, XYTime.ServerTime.AddDays(-1));
            if (end >= start)
            {
                // Both ends count: a window from 1 March to 7 March gives a difference of 6 days
                // plus 1, so 7 cells.
                days = (end - start).Days + 1;
            }
        }
        catch (Exception e)
        {
            throw e;
        }
        // The template stays hidden, and each copy is activated on its own.
        itemTemplate.SetActive(false);
        for (int i = 0; i < days && i < giftConfig.Length && i < 100; i++)
        {
            GameObject newItem = NGUITools.AddChild(grid.gameObject, itemTemplate);
            newItem.transform.localScale = itemTemplate.transform.localScale;
            newItem.name = i.ToString("000");
            newItem.SetActive(true);
            LoginTLGiftItem item = newItem.GetComponent<LoginTLGiftItem>();
            item.SetItem(OnSelectItems, i, start.AddDays(i));
            daysItem.Add(item);
        }
        grid.Reposition();
        grid.repositionNow = true;
        // Scrolling is enabled only with more than 7 cells, so a single week stays fixed.
        dragPanel.enabled = daysItem.Count > 7 ? true : false;
	}

    void OnDestroy()
    {
        instance = null;
        ActivityData.OnRcvdTLLoginGiftCB -= OnRcvd;
    }

    void OnEnable()
    {
        // The current day is one-based; a result of 0 or below selects nothing.
        int selid = ActivityData.Instance.GetLoginGiftCurDay() - 1;
        if (selid >= 0)
        {
            OnSelectItems(selid);
        }
    }

    void OnSelectItems(int selectID)
    {
        if (giftConfig == null)
        {
            return;
        }
        if (selectID < 0 || selectID >= giftConfig.Length)
        {
            return;
        }
        this.selectedID = selectID;
        LimitTimeSection item = giftConfig[selectID];
        // awards counts the filled reward slots; entries with a non-positive id or count are
        // skipped, and entries beyond the slot count are dropped.
        int id, count, len = item.item.Length, awards = 0;
        itemChecks.Clear();
        for (int i = 0; i < len; i++)
        {
            id = item.item[i].id;
            count = item.item[i].count;
            if (awards < awardItems.Length && id > 0 && count > 0)
            {
                ItemReference itemRef = Global.item_mgr.GetReference(id);
                awardItems[awards].gameObject.SetActive(true);
                awardItems[awards++].SetItemInfor(itemRef, count, true);
                // Each shown reward is also recorded for the bag space check in OnReceive.
                ItemCheck check = new ItemCheck();
                check.itemRef = id;
                check.itemCnt = count;
                itemChecks.Add(check);
            }
        }
        // Slots left over from a day with more rewards are hidden and cleared.
        for (; awards < awardItems.Length; awards++)
        {
            awardItems[awards].gameObject.SetActive(false);
            awardItems[awards].Clear();
        }
        if (selectID >= 0 && selectID < daysItem.Count)
        {
            daysItem[selectID].SetSelected();
        }
        if (ActivityData.Instance.GetLoginGiftStatus(selectedID + 1) == LTAwardStatus.CAN_RECEIVE)
        {
            btnReceive.isEnabled= true;
        }
        else
        {
            btnReceive.isEnabled = false;
        }
        // Remembered so OnReceive can detect that the server day rolled over while the window was
        // open.
        lastSelectedTime = XYTime.ServerTime;
        lblTips.text = item.comment;
        // A day past the built cells (a window shorter than the config) has no cell to scroll to.
        if (selectID < daysItem.Count)
        {
            dragPanel.RestrictSpecifyObject(daysItem[selectID].transform, 9f);
        }
    }

	void OnReceive () 
    {
        // If the server day changed since the selection, the shown status may be stale, so all
        // cells are refreshed and the new current day is selected instead of receiving.
        if (lastSelectedTime.Day != XYTime.ServerTime.Day)
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.SERVER_OPEN_GIFT_TOUT);
            for (int i = 0; i < daysItem.Count; i++)
            {
                daysItem[i].UpdateStatus();
            }
            OnSelectItems(ActivityData.Instance.GetLoginGiftCurDay() - 1);
            return;
        }

        if (itemChecks != null && MainPlayer.Instance.HasEmptyPosInBag(itemChecks))
        {
            ActivityData.Instance.RcvTLLoginGift();
        }
        else
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.COMMON_NOT_ENOUGH_BAG_SPACE);
        }
	}

    void OnRcvd()
    {
        // Re-renders the current selection so the receive button and reward slots follow the new
        // status.
        OnSelectItems(this.selectedID);
    }
}
