/*
 * Window listing the payback tiers not yet claimed, with the accumulated total and the activity's
 * time string. Awake records the single live instance used by the static RepositionList and builds
 * one row per unclaimed tier from the template. It also registers for payback property changes and
 * starts loading the background texture. Rows are built only once, so a row for a tier claimed
 * later disappears because the row hides itself. Property changes refresh the total label and each
 * row's button sprite.
 */
using System.Collections.Generic;
using Module.Log;
using UnityEngine;
using System;

/// <summary>
/// 累计充值返利界面
/// </summary>
class TLPayBackAmountUI : MonoBehaviour
{
    public UILabel BeginTimeLabel;
    public UILabel TLAccumulatePayBackLabel;
    public GameObject ListContainterObject;
    public GameObject ListItemTemplate;
    public UITexture BgTexture;

    private List<TLPayBackAmountListItem> listItems = new List<TLPayBackAmountListItem>();

    /// <summary>
    /// Set in Awake and cleared in OnDestroy; RepositionList reads it.
    /// </summary>
    static TLPayBackAmountUI instance = null;

    // Use this for initialization
    void Awake()
    {
        instance = this;
        InitItemUI();
        MainPlayer.Instance.RegBasePropertyHandler(BasePropertyChanged, ClientRole.BASE_ROLE_TL_PAY_BACK_AMOUNT);
        XYSingleAssetLoader.AsyncLoad("res/gui/yuanbaofanlibeijing.tex", OnBgLoaded);
    }

    void OnDestroy()
    {
        instance = null;
        MainPlayer.Instance.UnregBasePropertyHandler(BasePropertyChanged, ClientRole.BASE_ROLE_TL_PAY_BACK_AMOUNT);
    }

    void OnEnable()
    {
        // Runs on every enable as well as from Start, so reopening the window refreshes the total
        // and the time.
        UpdateInfo();
    }

	// Use this for initialization
	void Start () {
        UpdateInfo();
	}

    void UpdateInfo()
    {
        TLAccumulatePayBackLabel.text = MainPlayer.Instance.TLAccumulatePayBack.ToString();

        ActivityReference ar = Global.activity_mgr.GetReference((int)ACTIVITY_DATA_ID.ADI_TLPAYBACKAMOUNT);

        if (null != ar)
        {
            BeginTimeLabel.text = ar.TimeString;
        }
    }

    void InitItemUI()
    {
        TLPayBackAmountArrayConfig config = Global.config.tl_pay_backamount;
        if (null == config || null == config.config)
        {
            return;
        }

        if (null == ListContainterObject ||
            null == ListItemTemplate)
        {
            return;
        }

        for (int i = 0; i < config.config.Length; ++i)
        {
            // Bit i+1 of the claimed list marks array index i as claimed; such tiers get no row.
            if (MainPlayer.Instance.TLPayBackAmountList.IsSet(i + 1))
            {
                continue;
            }

            GameObject obj = NGUITools.AddChild(ListContainterObject, ListItemTemplate);
            TLPayBackAmountListItem listItem = obj.GetComponent<TLPayBackAmountListItem>();
            if (null == listItem)
            {
                // A template without the row component stops creation of all remaining rows.
                break;
            }

            // The zero-based index i is what the row later sends when claimed.
            listItem.SetItemInfo(config.config[i], i);
            listItems.Add(listItem);
        }
    }

    void OnBgLoaded(object context, UnityEngine.Object res)
    {
        if (BgTexture == null)
        {
            return;
        }
        // The texture object is activated only once the asynchronous load has delivered.
        BgTexture.gameObject.SetActive(true);
        BgTexture.mainTexture = res as Texture;
    }

    static public GameObject ShowTLPayBackAmountRecharge()
    {
        return WindowControl.ShowWindowWithCheckCoExist((int)WindowControl.Win_ID.TLPayBackAmountUI);
    }

    void BasePropertyChanged(ClientRole cr, int stateType, System.Object oldValue)
    {
        if (null == TLAccumulatePayBackLabel)
        {
            return;
        }

        TLAccumulatePayBackLabel.text = MainPlayer.Instance.TLAccumulatePayBack.ToString();

        for (int i = 0; i < listItems.Count; ++i)
        {
            // Unity objects that have been destroyed compare equal to null, so destroyed rows are
            // skipped.
            if (null == listItems[i])
            {
                continue;
            }
            listItems[i].SetItemBtn();
        }
    }

    static public void RepositionList()
    {
        if (null == instance.ListContainterObject)
            return;
        UIGrid grid = instance.ListContainterObject.GetComponent<UIGrid>();
        grid.repositionNow = true;
    }

    void Recharge()
    {
        RechargeView.OpenRechargeView();
    }

    void OnCloseBtnClick()
    {
        gameObject.SetActive(false);
    }
}
