/*
 * Shows the server-open gift window: day entries with status notes, the rewards of the selected
 * day, an optional effect and a receive button. Awake wires every day entry to OnSelectItems and
 * starts async loads for an effect prefab and a portrait. UpdateStatus runs on each enable,
 * selecting the current day and recoloring entries from the player's gift status. OnSelectItems
 * fills the reward cells, builds the bag-check list and enables receiving only for the current
 * day. OnReceive relies on that state and on the selection time before sending the claim.
 */
using UnityEngine;
using System.Collections.Generic;
using XYGame;
using System;

public class ServerOpenGiftUI : MonoBehaviour
{
    public UITexture bodyHead;
    public UIImageButton btnReceive;
    public ThingItem[] awardItems;   // 奖励（蓝色边框）
    public ServerOpenGiftItem[] daysItem;
    public UIDraggablePanel dragPanel;
    public Transform effectRoot;

    /// <summary>
    /// Cleared in OnDestroy so the async load callbacks skip their work once the window is gone.
    /// </summary>
    private static ServerOpenGiftUI instance = null;
    /// <summary>
    /// The entry whose gift can be received; it is marked as received locally after a claim is
    /// sent.
    /// </summary>
    private ServerOpenGiftItem curDayItem;
    /// <summary>
    /// Server time of the last selection; OnReceive compares its day with the current server day.
    /// </summary>
    private DateTime lastSelectedTime;
    private OpenServerGiftConfig giftConfig;
    /// <summary>
    /// One-based day number; OnSelectItems stores selectID plus one.
    /// </summary>
    private int nowSelectDay = 1;
    /// <summary>
    /// Rewards of the selected day, filled only when that day is the current day, used for the
    /// bag-space check.
    /// </summary>
    private List<ItemCheck> itemChecks = new List<ItemCheck>();

	public static void OpenUI()
	{
        WindowControl.ShowWindowWithCheckCoExist((int)UIInfo.ServerOpenGiftUI, true, true, true);
    }

    void Awake()
    {
        instance = this;
        // 天
        for (int i = 0; i < daysItem.Length; ++i)
        {
            // Each entry reports its zero-based index, and UpdateStatus later replaces the blank
            // note.
            daysItem[i].SetItem(OnSelectItems,i, Color.white," ");
        }
        giftConfig = Global.config.open_server_gift;
        if (giftConfig != null)
        {
            if (!string.IsNullOrEmpty(giftConfig.path))
            {
                XYSingleAssetLoader.AsyncLoad(giftConfig.path, OnEffectLoad);
            }
        }

        // 图片
        bodyHead.enabled = false;
        XYSingleAssetLoader.AsyncLoad("res/gui/half_npc_006.tex", OnImgLoaded);

        // The effect stays hidden until a selected day has a valid first reward.
        effectRoot.gameObject.SetActive(false);
    }

    void OnDestroy()
    {
        instance = null;
    }

    void OnEnable()
    {
        UpdateStatus();
    }

    void UpdateStatus()
    {
        // OSGPassDay is one-based, so day is an index, and values of 1 or less fall back to index
        // 0. For example, OSGPassDay 3 selects index 2.
        int day = MainPlayer.Instance.OSGPassDay - 1;
  

        //直接选中最近选择的那天
        if (day > 0)
        {
            OnSelectItems(day);
        }
        else
        {
            OnSelectItems(0);
        }
        // 可领详细
        string note;
        LTAwardStatus status;
        for (int i = 0; i <7; ++i)
        {
            // Status is queried by one-based day number. Entries whose status matches no case keep
            // their previous note.
            status = MainPlayer.Instance.GetOSGDayGiftStatus(i + 1);
            switch (status)
            {
                case LTAwardStatus.NOT_OPEN:
                    {
                        note = ErrorCodes.GetText(ErrorCodes.SERVER_OPEN_GIFT_NOTOPEN);
                        daysItem[i].SetItem(OnSelectItems,i, Color.yellow, note);
                    }
                    break;
                case LTAwardStatus.CAN_RECEIVE:
                    {
                        note = ErrorCodes.GetText(ErrorCodes.SERVER_OPEN_GIFT_CRCV);
                        daysItem[i].SetItem(OnSelectItems,i, Color.green, note);
                        // If several days can be received, the last one in the loop is kept.
                        curDayItem = daysItem[i];
                    }
                    break;
                case LTAwardStatus.TIME_OUT:
                    {
                        note = ErrorCodes.GetText(ErrorCodes.SERVER_OPEN_GIFT_TOUT);
                        daysItem[i].SetItem(OnSelectItems,i, Color.red, note);
                    }
                    break;
                case LTAwardStatus.RECEIVED:
                    {
                        note = ErrorCodes.GetText(ErrorCodes.SERVER_OPEN_GIFT_RCVD);
                        daysItem[i].SetItem(OnSelectItems, i, Color.gray, note);
                    }
                    break;
            } 
        }
        
        if (nowSelectDay > 0 && nowSelectDay-1<daysItem.Length)
        {
            // Scrolls the list so the selected entry is in view.
            dragPanel.RestrictSpecifyObject(daysItem[nowSelectDay - 1].transform,10);
        }
        
    }

    void OnImgLoaded(object context, UnityEngine.Object res)
    {
        if (!instance || !bodyHead)
            return;
        bodyHead.enabled = true;
        bodyHead.mainTexture = res as Texture;
    }

    void OnEffectLoad(object context, UnityEngine.Object res)
    {
        if (!instance)
            return;
        GameObject obj = res as GameObject;
        if (obj != null)
        {
            // The loaded effect is parented under effectRoot at a fixed offset and scale, then
            // moved to layer 11.
            obj.transform.parent = effectRoot;
            obj.transform.localPosition = new Vector3(0, 0, -500);
            obj.transform.localRotation = Quaternion.identity;
            obj.transform.localScale = Vector3.one * 200f;
            obj.transform.localEulerAngles = Vector3.zero;
            XYClientCommon.ChangeLayer(obj, 11, true);
        }
    }

    void OnSelectItems(int selectID)
	{
		bool showEffect = false;
        if (giftConfig == null || giftConfig.Days == null)
        { return; }
        // Indexes outside the configured days are ignored, leaving the previous selection on
        // screen.
        if (selectID < 0 || selectID >= giftConfig.Days.Length ) { return; }
        //设置选择了那天
        nowSelectDay = selectID + 1;
        OpenServerGiftDayItem it = giftConfig.Days[selectID];

		int count;
		int itemId;
		int itemCount = it.Items.Length;
		int cellIndex = 0;
        itemChecks.Clear();
		for (int i = 0; i < itemCount; ++i)
		{
			itemId = it.Items[i].id;
			count = it.Items[i].count;
			// Whether the effect shows depends only on the first configured item being valid.
			if (i == 0 && itemId > 0 && count > 0)
			{
				showEffect = true;
			}
			// Cells are filled compactly: items with a non-positive id or count are skipped
			// without using a cell. For example, items (0,0),(101,2),(102,1) with four cells fill
			// cells 0 and 1, hide cells 2 and 3, and leave the effect off.
			if (cellIndex < awardItems.Length && itemId > 0 && count > 0)
			{
				ItemReference ir = Global.item_mgr.GetReference(itemId);
                awardItems[cellIndex].gameObject.SetActive(true);
                awardItems[cellIndex++].SetItemInfor(ir, count, true);
                //可领的才判定
                if(nowSelectDay == MainPlayer.Instance.OSGPassDay)
                {
                    ItemCheck mItemCheck = new ItemCheck();
                    mItemCheck.itemRef = itemId;
                    mItemCheck.itemCnt = count;
                    itemChecks.Add(mItemCheck);
                }
                
			}
		}

        int nCellCnt = awardItems.Length;
		// Cells left over from a previously selected day are hidden and cleared.
		for (int i = cellIndex; i < nCellCnt; ++i)
		{
            awardItems[i].gameObject.SetActive(false);
			awardItems[i].Clear();
		}
		if (showEffect)
		{
			effectRoot.gameObject.SetActive(true);
		}
		else
		{
			effectRoot.gameObject.SetActive(false);
		}

        if (selectID >= 0 && selectID < daysItem.Length)
        {
            daysItem[selectID].SetSelecte();       
        }


        //防止今天可以领，但是误选，则可以再领
        if (nowSelectDay == MainPlayer.Instance.OSGPassDay && MainPlayer.Instance.CanGetOpenServerGift(nowSelectDay))
        {
            btnReceive.isEnabled = true;
        }
        else
        {
            btnReceive.isEnabled = false;
        }

        lastSelectedTime = XYTime.ServerTime;
	}

	void OnDragLeft()
	{
		// Scrolls the day list one step; OnDragRight scrolls one step the other way.
		dragPanel.Scroll(-1);
	}

	void OnDragRight()
	{
		dragPanel.Scroll(1);
	}

	void OnReceive()
	{
        // If the server day changed since the selection, the shown status may be outdated, so it
        // is refreshed instead of claiming. Only the day of the month is compared.
        if(lastSelectedTime.Day != XYTime.ServerTime.Day)
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.SERVER_OPEN_GIFT_TOUT, false, 0, 40, 1.5f);
            UpdateStatus();
            return;
        }

        // Requires bag space for every reward in itemChecks and a still-claimable gift; if either
        // fails, the bag-space prompt is shown.
        if(itemChecks != null && MainPlayer.Instance.HasEmptyPosInBag(itemChecks) && MainPlayer.Instance.CanGetOpenServerGift(nowSelectDay))
        {
            MainPlayer.Instance.SendGetOpenServerGift();
            // The button and the day entry are updated right after sending, without waiting for a
            // reply.
            btnReceive.isEnabled = false;
            if (curDayItem)
            {
                curDayItem.SetItem(Color.gray, ErrorCodes.GetText(ErrorCodes.SERVER_OPEN_GIFT_RCVD));
            }
        }
		else
		{
            GameMessgeUI.ShowPrompt(ErrorCodes.COMMON_NOT_ENOUGH_BAG_SPACE, false, 0, 40, 1.5f);
		}
	}
}
