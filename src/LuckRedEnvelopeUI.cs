/*
 * Runs the lucky red envelope window: a receive button, the remaining amount, a countdown to the
 * next round and a scrolling log of who got how much. Log events from MainPlayer are queued with a
 * local time stamp, and Update prints at most one queued entry per LOG_PRINT_INTERVEL milliseconds
 * into a fixed pool of ITEM_MAX rows. Update also refreshes the countdown and button state every
 * second and requests the remaining amount every three seconds. Remaining-amount and can-receive
 * events update the labels and the button. Event subscriptions are added in Awake and removed in
 * OnDestroy.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using MsgPacket;

public class LuckRedEnvelopeUI : MonoBehaviour
{
    public float dragStrength = 5f;

    public const int ITEM_MAX = 15;
    public int MAX_LOG_BUFF = 20;
    public int LOG_PRINT_INTERVEL = 1000;

    public UILabel lblActTime;
    public UILabel lblActDesc;
    public UILabel lblYuanBaoRemain;
    public UILabel lblNextTime;

    public GameObject goBtnRcv;
    public UILabel goBtnRcvLabel;
    public UISprite spRcvBtn;
    public GameObject goItemTemplate;

    public UIDraggablePanel dragPanel;
    public UIGrid grid;
    public UITexture tex;
    public GameObject goNext;


    /// <summary>
    /// Cleared in OnDestroy, so a texture load that finishes after destruction is ignored in
    /// OnImgLoaded.
    /// </summary>
    private LuckRedEnvelopeUI instance;

    private List<LuckRedEnvelopeItem> items = new List<LuckRedEnvelopeItem>();
    private Queue<LuckRedEnvelopeLog> LogQueue = new Queue<LuckRedEnvelopeLog>();
    /// <summary>
    /// Index of the row the next PrintLog fills; it runs 0 to 14 on the first pass, then 7 to 14.
    /// </summary>
    private int curLog;
    /// <summary>
    /// Set when the row pool wraps; the next PrintLog resets the drag panel before writing.
    /// </summary>
    private bool needReset;

	void Awake()
    {
        instance = this;

        goItemTemplate.SetActive(false);
        // The whole row pool is created once, hidden, and reused by PrintLog.
        for (int i = 0; i < ITEM_MAX; i++)
        {
            GameObject obj = NGUITools.AddChild(goItemTemplate.transform.parent.gameObject, goItemTemplate.gameObject);
            obj.SetActive(false);
            LuckRedEnvelopeItem item = obj.GetComponent<LuckRedEnvelopeItem>();
            items.Add(item);
            obj.name = i.ToString("00");
        }

        int k = 0;
        foreach (var item in MainPlayer.Instance.luckRedEnvelopeLogs)
        {
            // At most the first seven stored logs are shown on open.
            if (k < 7)
            {
                PrintLog(item.time, item.name, item.amount);
            }
            else
            {
                break;
            }
            k++;
        }
        lblYuanBaoRemain.text = ErrorCodes.GetText(ErrorCodes.LUCK_RED_ENVELOPE_READY);

        XYSingleAssetLoader.AsyncLoad(@"res/gui/bj_fahongbao.tex", OnImgLoaded);

        MainPlayer.OnLuckRedEnvelope += OnCanOrNotRcv;
        MainPlayer.OnLuckRedEnvelopeRemain += OnYuanBaoRemain;
        MainPlayer.OnLuckRedEnvelopeLog += OnLuckEnvelopeLog;
	}

    void OnDestroy()
    {
        MainPlayer.OnLuckRedEnvelope -= OnCanOrNotRcv;
        MainPlayer.OnLuckRedEnvelopeRemain -= OnYuanBaoRemain;
        MainPlayer.OnLuckRedEnvelopeLog -= OnLuckEnvelopeLog;
        instance = null;
    }

    void OnEnable()
    {
        var activity = Global.activity_mgr.GetReference((int)ACTIVITY_DATA_ID.ADI_LUCK_RED_ENVELOPE);
        if (activity != null)
        {
            lblActTime.text = activity.TimeString;
        }
        OnCanOrNotRcv(MainPlayer.Instance.CanRcvLuckRedEnvelope());
        MainPlayer.Instance.ReqLuckRedEnvelopeRemain();
    }

    void OnImgLoaded(object context, UnityEngine.Object res)
    {
        if (instance && tex)
        {
            tex.enabled = true;
            tex.mainTexture = res as Texture;
        }
    }

    void OnYuanBaoRemain(int yuanbao)
    {
        // With nothing left and a next round pending, the ready text replaces the remaining count;
        // any non-positive amount also disables the receive button.
        lblYuanBaoRemain.text = yuanbao <= 0 && LuckRedEnvelopeProxy.GetNextActTime() > 0 ? ErrorCodes.GetText(ErrorCodes.LUCK_RED_ENVELOPE_READY) :
            ErrorCodes.GetTextFormat(ErrorCodes.LUCK_RED_ENVELOPE_REMAIN, yuanbao);
        if (yuanbao <= 0)
        {
            OnCanOrNotRcv(false);
        }
    }

    void OnCanOrNotRcv(bool canRcv)
    {
        if (canRcv)
        {
            spRcvBtn.spriteName = "btn5_chongzhiup";
            // The collider is toggled along with the sprite, so a disabled button cannot be
            // clicked.
            goBtnRcv.collider.enabled = true;
            goBtnRcvLabel.text = ErrorCodes.GetText(ErrorCodes.LUCK_RED_ENVELOPE_RCV);
        }
        else
        {
            spRcvBtn.spriteName = "btn5_chongzhiuphui";
            goBtnRcv.collider.enabled = false;
            goBtnRcvLabel.text = ErrorCodes.GetText(ErrorCodes.LUCK_RED_ENVELOPE_BTN_RECEIVED);
        }
    }

    void OnRcvRedEnvelope()
    {
        MainPlayer.Instance.ReqLuckRedEnvelopeRcv();
    }

    void Update()
    {
            // 预留时间
            if (OperateCD.IsOperate("LuckRedEnvelopeUI_RemainT_CD", 1000))
            {
                var time = LuckRedEnvelopeProxy.GetNextActTime();
                if (time > 0) { goNext.SetActive(true); } else { goNext.SetActive(false); }
                lblNextTime.text = string.Empty;
                if (LuckRedEnvelopeProxy.IsPrepareTime())
                {
                    lblNextTime.text += ErrorCodes.GetText(ErrorCodes.LUCK_RED_ENVELOPE_NEXT);
                }
                else
                {
                    lblNextTime.text += ErrorCodes.GetText(ErrorCodes.LUCK_RED_ENVELOPE_NEXT_EX);
                }
                // time is split as seconds: 3725 gives 1 hour, "02" minutes and "05" seconds.
                lblNextTime.text += ErrorCodes.GetTextFormat(ErrorCodes.COMMON_H_M_S, time/60/60, (time/60%60).ToString("00"), (time%60).ToString("00"));
                OnCanOrNotRcv(MainPlayer.Instance.CanRcvLuckRedEnvelope());
            }


            // 播 log
            if (OperateCD.IsOperate("LuckRedEnvelopeUI_Log_CD", LOG_PRINT_INTERVEL) && LogQueue.Count > 0)
            {
                var log = LogQueue.Dequeue();
                PrintLog(log.time, log.name, log.amount);
            }

            // log 定时查询
            if (OperateCD.IsOperate("LuckRedEnvelopeUI_ReqCount", 3000) && LuckRedEnvelopeProxy.GetCurTimes() >= 0)
            {
                MainPlayer.Instance.ReqLuckRedEnvelopeRemain();
            }
    }

    public static void OpenUI()
    {
        WindowControl.ShowWindowWithCheckCoExist((int)WindowID.WindowID_LuckRedEnvelope);
    }

    public void OnLuckEnvelopeLog(string name, int amount)
    {
        LuckRedEnvelopeLog log = new LuckRedEnvelopeLog(XYTime.Now.ToString("HH:mm:ss"), name, amount);
        LogQueue.Enqueue(log);
        // The queue keeps only the newest MAX_LOG_BUFF entries; older unprinted ones are dropped.
        if (LogQueue.Count > MAX_LOG_BUFF)
        {
            LogQueue.Dequeue();
        }
    }

    public void PrintLog(string time, string name, int amount)
    {
        if (needReset)
        {
            needReset = false;
            dragPanel.Reset();
        }
        LuckRedEnvelopeItem item = items[curLog];
        item.SetItem(time, name, amount);
        item.gameObject.SetActive(true);
        grid.Reposition();
        dragPanel.RestrictSpecifyObject(item.transform, dragStrength);
        // When row 14 is written, rows 8 to 14 are copied into rows 0 to 6, so the top half shows
        // the seven most recent entries; printing then resumes at row 7 and overwrites the lower
        // half.
        if (curLog == 14)
        {
            for (int i = 0; i < 7; i++)
            {
                items[i].CopyAs(items[i + 7 + 1]);
            }
        }
        curLog++;
        if (curLog >= ITEM_MAX)
        {
            needReset = true;
            curLog = 7;
        }
    }
}
