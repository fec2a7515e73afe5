/*
 * One reward row of the payback window. It stores its tier's array index and threshold, and sets
 * its button sprite by comparing the player's accumulated payback to that threshold. On claim it
 * hides itself, asks the window to relayout and sends the claim request with the index.
 */
using UnityEngine;
using Module.Log;


public class TLPayBackAmountListItem : MonoBehaviour
{
    public UILabel labelReward = null;
    public UISprite spriteReward = null;
    public UILabel labelValue = null;
    public UILabel labelAmount = null;

    /// <summary>
    /// Zero-based position in the config array, sent as-is in the claim packet; the window checks
    /// claimed flags at this position plus one.
    /// </summary>
    private int index = 0;
    private int value = 0;

    private const string btn_up = "btn1_up";
    private const string btn_unable = "btn1_unable";
    private const string btn_down = "btn1_down";

    void BtnUp()
    {
        spriteReward.spriteName = btn_up;
    }

    void BtnUnable()
    {
        spriteReward.spriteName = btn_unable;
    }

    public void SetItemBtn()
    {
        if (MainPlayer.Instance.TLAccumulatePayBack >= value)
        {
            BtnUp();
        }
        else
        {
            BtnUnable();
        }
    }

    public void SetItemInfo(TLPayBackAmountConfig info, int itemindex)
    {
        if (null == info)
        {
            return;
        }

        index = itemindex;

        labelValue.text = ErrorCodes.GetTextFormat(ErrorCodes.TLPAY_BACK_AMOUNT_LIST_ITEM_LABEL, info.value);
        labelAmount.text = info.amount.ToString();
        // The threshold is stored before SetItemBtn so the sprite is chosen against this tier's
        // value.
        value = info.value;
        SetItemBtn();
    }

    void OnGetAward()
    {
        if (MainPlayer.Instance.TLAccumulatePayBack >= value)
        {
            // Hidden before the request goes out, so the row disappears without waiting for a
            // reply.
            gameObject.SetActive(false);
            TLPayBackAmountUI.RepositionList();
            //领取奖励
            using (MsgPacket.TlPayBackMsg reqMsg = new MsgPacket.TlPayBackMsg())
            {
                reqMsg.SetIndex(index);
                reqMsg.Send();
            }
        }
    }
}
