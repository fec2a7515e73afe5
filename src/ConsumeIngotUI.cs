/*
 * Displays the ingot consumption activity window. Start builds one row from the template for each
 * config entry whose award is not yet received. Later refreshes, from OnEnable after Start and
 * from the award event, reuse those rows in order and hide any left over. OnEnable also writes the
 * accumulated pay amount, moves the prompt sprite to follow it, widens the background to fit, and
 * shows the activity time. mStarted stops OnEnable from refreshing before Start has created the
 * rows.
 */
using UnityEngine;
using System.Collections.Generic;

public class ConsumeIngotUI : MonoBehaviour {
    public GameObject RewardPannel;
    public GameObject RewardItemContainer;
    public ConsumeIngotItem RewardItemTemplate;
    public UILabel AmountLabel;
    public UISprite AmountBg;
    public UISprite AmountPrompt;
    public UILabel TimeLabel;

    /// <summary>
    /// The first OnEnable runs before Start, while itemList is still empty; this flag skips
    /// UpdateItems then.
    /// </summary>
    private bool mStarted = false;
    private List<ConsumeIngotItem> itemList = new List<ConsumeIngotItem>();

    void Awake() {
        ActivityData.OnEventConsumeIngotAward += OnEventConsumeIngotAward;
    }

    // Use this for initialization
    void Start() {
        InitItems();

        mStarted = true;
    }

    void OnDestroy() {
        ActivityData.OnEventConsumeIngotAward -= OnEventConsumeIngotAward;
    }

    private void Close() {
        this.gameObject.SetActive(false);
    }

    private void OnEnable() {
        if (mStarted) {
            UpdateItems();
        }
        AmountLabel.text = DamageInfo.getNumberString(MainPlayer.Instance.TLAccumulatePay, DamageInfo.NumberType.NumberType_Yellow);
        Vector3 size = NGUIMath.CalculateRelativeWidgetBounds(AmountLabel.transform).size;
        Vector3 pos = AmountPrompt.transform.localPosition;
        // The prompt is placed at the label's right edge: label x plus width times scale. For
        // example, label x 10, width 40 and scale 1 put the prompt at 50.
        pos.x = AmountLabel.transform.localPosition.x + size.x * AmountLabel.transform.localScale.x;
        AmountPrompt.transform.localPosition = pos;
        pos = AmountBg.transform.localScale;
        // The background x scale is 350 plus the scaled label width, so a width of 40 gives 390.
        pos.x = 350.0f + size.x * AmountLabel.transform.localScale.x;
        AmountBg.transform.localScale = pos;
        ActivityReference r = Global.activity_mgr.GetReference((int)ACTIVITY_DATA_ID.ADI_CONSUME_INGOT);
        // Without an activity reference the time label keeps its previous text.
        if (r == null) {
            return;
        }
        TimeLabel.text = r.TimeString;
    }

    private void InitItems() {
        if (!ActivityData.CheckConsumeIngotConfig()) {
            return;
        }

        TLPayAmountConfig[] cfgs = Global.config.tl_pay_amount.config;
        int itemCount = 0;
        for (int i = 0; i < cfgs.Length; i++) {
            // The received check takes a one-based id (i + 1), while rows keep the zero-based
            // index i.
            if (ActivityData.Instance.IsConsumeIngotAward(i + 1)) continue;

            GameObject go = NGUITools.AddChild(RewardItemContainer, RewardItemTemplate.gameObject);
            Vector3 pos = Vector3.zero;
            // Rows are stacked downward 135 units apart: 0, -135, -270 and so on.
            pos.y = itemCount * -135;
            go.transform.localPosition = pos;
            ConsumeIngotItem item = go.GetComponent<ConsumeIngotItem>();
            // A clone without the component is neither counted nor added to the list, but the
            // clone itself stays under the container.
            if (item != null) {
                item.SetItem(i, cfgs[i]);
                item.gameObject.SetActive(true);
                ++itemCount;
                itemList.Add(item);

                go.SetActive(true);
            }
        }
    }

    public void UpdateItems() {
        // Resets the scroll parent to y -70 and the clip range y to 0, which brings the list back
        // to its top.
        Vector3 vec = RewardItemContainer.transform.parent.localPosition;
        vec.y = -70.0f;
        RewardItemContainer.transform.parent.localPosition = vec;
        UIPanel rewardPanel = RewardItemContainer.transform.parent.GetComponent<UIPanel>();
        if (rewardPanel != null) {
            Vector4 pos = rewardPanel.clipRange;
            pos.y = 0.0f;
            rewardPanel.clipRange = pos;
        }

        TLPayAmountConfig[] cfgs = Global.config.tl_pay_amount.config;
        int itemCount = 0;
        for (int i = 0; i < cfgs.Length; i++) {
            bool isRecv = ActivityData.Instance.IsConsumeIngotAward(i + 1);
            if (isRecv) continue;
            // Rows are created only in InitItems, so this assumes no more entries are unreceived
            // now than when the rows were built.
            ConsumeIngotItem item = itemList[itemCount];
            Vector3 pos = Vector3.zero;
            pos.y = itemCount * -135;
            item.transform.localPosition = pos;
            item.SetItem(i, cfgs[i]);
            item.gameObject.SetActive(true);
            ++itemCount;
        }

        for (int i = itemCount; i < itemList.Count; i++) {
            itemList[i].gameObject.SetActive(false);
        }

        UIDraggablePanel uiDraggablePanel = RewardPannel.GetComponent<UIDraggablePanel>();
        if (uiDraggablePanel) {
            // Dragging is enabled only when more than 3 rows are visible.
            uiDraggablePanel.enabled = 3 < itemCount ? true : false;
        }
    }

    public static void OpenUI() {
        WindowControl.ShowWindowWithCheckCoExist((int)WindowControl.Win_ID.ConsumeIngotUI);
    }

    void OnEventConsumeIngotAward() {
        UpdateItems();
    }

    void OnPayClick() {
        RechargeView.OpenRechargeView();
    }
}
