/*
 * Runs a single-payment reward window. SinglePayUI keeps a pool of SinglePayItemUI rows cloned
 * from a template row. It fills one row for each config entry not yet claimed and hides the rest,
 * on Start and on each OnEventSinglePay. Each row shows the entry's items in fixed icon slots and
 * enables its claim button from the player's state. A claim checks bag space, then sends
 * SinglePayMsg with the entry's index.
 */
using UnityEngine;
using System.Collections.Generic;

public class SinglePayItemUI : MonoBehaviour
{
    public  GameObject[] Tips;
    public  UISprite[] Icons;
    public UILabel[] countLabels;
    
	public UIImageButton Btn_Get;
    public UILabel Amount_;
    /// <summary>
    /// Config index of the entry, which is kept because claimed entries make row and config
    /// positions differ.
    /// </summary>
    public int index_;
    /// <summary>
    /// Marked by UpdateRecharges for the rows in use during the current pass; unmarked rows are
    /// hidden.
    /// </summary>
    [HideInInspector]
    public bool active_ = true;

    private SinglePayItem item_;

    public void UpdatePayData(SinglePayItem item, bool CanGet, int index)
    {
        if (item == null || item.items == null)
            return;
		
        item_ = item;
		// 隐藏多的图标
		for (int i = item.items.Length; i < this.Tips.Length; ++i)
		{
			Icons[i].enabled = false;
			this.Tips[i].collider.enabled = false;
			countLabels[i].text = string.Empty;
		}
		
		// 设置图标
        for (int i = 0; i < Mathf.Min(this.Tips.Length, item.items.Length); i++ )
        {
			Icons[i].enabled = true;
			this.Tips[i].collider.enabled = true;
			ItemReference itemRef = Global.item_mgr.GetReference(item_.items[i].id);
            Icons[i].spriteName = UIManager.GetUISprintname(itemRef.IconFile);
			countLabels[i].text = item.items[i].count.ToString();
        }
		
        Amount_.text = string.Format(ErrorCodes.GetText(ErrorCodes.CHARGE_AWARD_NOTICE_1), item_.amount);
        Btn_Get.isEnabled =  CanGet;
        index_ = index;
    }

    public void OnGetAward()
    {
        if (item_ == null || item_.items == null)
            return;
        List<ItemCheck> list = new List<ItemCheck>();
        for (int i = 0; i < item_.items.Length; i++)
        {
            ItemCheck item = new ItemCheck();
            item.itemRef = item_.items[i].id;
            item.itemCnt = item_.items[i].count;
            list.Add(item);
        }
        // The whole reward list must fit in the bag before anything is sent.
        if (!MainPlayer.Instance.HasEmptyPosInBag(list))
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.COMMON_NOT_ENOUGH_BAG_SPACE, false, 0);
            return;
        }
        using (MsgPacket.SinglePayMsg msg = new MsgPacket.SinglePayMsg())
        {
            // The message index is one-based, so config entry 0 is sent as 1.
            msg.SetIndex(index_ + 1);
            msg.Send();
        }
    }
	
	private void OnIconClick(GameObject obj)
	{
		if (item_ == null || item_.items == null)
			return;
		
		for (int i = 0; i < Tips.Length; ++i)
		{
			// Only filled slots can match here, because slots past the item count have their
			// colliders turned off.
			if (obj == Tips[i])
			{
				ActivitysUI.ShowItemTips(ClientItem.Create(item_.items[i].id, item_.items[i].count));
				break;
			}
		}
	}
}

public class SinglePayUI : MonoBehaviour
{
    public UIGrid Grid_;
    public UIDraggablePanel DraggablePanel_;
    public SinglePayItemUI SingItem_;
    public UILabel timeLable_;
    
    private List<SinglePayItemUI> SingPay_list = new List<SinglePayItemUI>();
    
	void Start()
    {
        // The template itself is the first pooled row.
        SingPay_list.Add(SingItem_);
        UpdateRecharges();
        ActivityReference reference = Global.activity_mgr.GetReference((int)ACTIVITY_DATA_ID.ADI_SINGLE_PAY);
        // Without an activity reference, the time label is not set and no refresh event is
        // subscribed.
        if (reference == null)
            return;
        timeLable_.text = reference.TimeString; 
        MainPlayer.OnEventSinglePay += UpdateRecharges;
    }

    void OnDestroy()
    {
        MainPlayer.OnEventSinglePay -= UpdateRecharges;
    }

    public static GameObject ShowSingleRecharge()
    {
    	return WindowControl.ShowWindowWithCheckCoExist((int)WindowControl.Win_ID.SinglePayUI, true,true,true);
    }

    private void UpdateRecharges()
    {
        // All rows are marked unused first; each row filled below is marked again.
        for (int i = 0; i < SingPay_list.Count; ++i)
            SingPay_list[i].active_ = false;
        SinglePayItem[] items = Global.config.single_pay.items;
        if (items == null)
            return;
		DraggablePanel_.Reset();
		int child_index = 0;
        for (int i = 0; i < items.Length; ++i)
        {
            // Claimed entries take no row, which is why each row keeps its own config index.
            if (MainPlayer.Instance.HasGetAwarded(i))
                continue;
            // The pool grows only when needed; clones go under the template's parent and copy its
            // scale.
            if (SingPay_list.Count < child_index + 1)
            {
                GameObject go = NGUITools.AddChild(SingItem_.transform.parent.gameObject, SingItem_.gameObject);
                SinglePayItemUI item = go.GetComponent<SinglePayItemUI>();
                item.transform.localScale = SingItem_.transform.localScale;
                SingPay_list.Add(item);
            }
			SingPay_list[child_index].UpdatePayData(items[i], MainPlayer.Instance.IsCanGetAward(i), i);
			SingPay_list[child_index].active_ = true;
			child_index++;
        }

        for (int i = 0; i < SingPay_list.Count; ++i)
            SingPay_list[i].gameObject.SetActive( SingPay_list[i].active_);

        Grid_.repositionNow = true;
        // Dragging turns on only with more than three rows.
        DraggablePanel_.enabled = child_index > 3;
    }

    private void Recharge()
    {
		RechargeView.OpenRechargeView();
    }

    private void OnClose()
    {
        this.gameObject.SetActive(false);
    }
}
