/*
 * Shows the time-limited item exchange window: a date range label, a content text, and one list
 * row per configured exchange, each copied from a template. Initialize registers the opener for
 * the exchange activity type, and the opener shows the window through WindowControl. Each time the
 * window is enabled, and again after each exchange result event, InitUI destroys the existing rows
 * and rebuilds them from the current config, which refreshes values such as the player's item
 * counts. The result subscription lasts only while the window is enabled.
 */
using UnityEngine;
using LuaInterface;
using System.Collections.Generic;

class LimitTimeExchangeItem : MonoBehaviour, IUIEntry
{
    public UILabel BeginTimeLabel;
    public UILabel ActivityContentLabel;

    public UnityEngine.GameObject ListContainterObject;
    public UnityEngine.GameObject ListItemTemplate;

    /// <summary>
    /// Rows created by the last InitUI, kept so the next rebuild can destroy them before adding new
    /// ones.
    /// </summary>
    List<LimitTimeExchangeItemListItem> listItems = new List<LimitTimeExchangeItemListItem>();

    public int GetDefineID()
    {
        return 0;
    }

    public static void Initialize()
    {
        ActivityUIOpener.RegOpener(ActivityType.ACT_TIME_LIMIT_ITEM_EXCHANGE, OpenLimitTimeExchangeItem);
    }

    public static GameObject OpenLimitTimeExchangeItem()
    {
        return WindowControl.ShowWindowWithCheckCoExist((int)WindowControl.Win_ID.LimitTimeExchangeItem, true, true, true);
    }

    void OnEnable()
    {
        ActivityData.OnTimeLimitItemExchangeResult += OnExchangeResult;

        InitUI();
    }

    void OnDisable()
    {
        ActivityData.OnTimeLimitItemExchangeResult -= OnExchangeResult;
    }


    /// <summary>
    /// The two ids are not used; any result triggers a full rebuild.
    /// </summary>
    void OnExchangeResult(int sourceItemId, int resultItemId)
    {
        InitUI();
    }

    public void InitUI()
    {
        //destroy the exist objects
        for (int i = 0; i < listItems.Count; i++)
        {
            NGUITools.Destroy(listItems[i].gameObject);
        }
        listItems.Clear();

        ActivityReference activityRef = Global.activity_mgr.GetReference(ActivityType.ACT_TIME_LIMIT_ITEM_EXCHANGE);

        BeginTimeLabel.text = ErrorCodes.GetTextFormat(ErrorCodes.Week_day, activityRef.BeginMonth, activityRef.BeginDay)
            + " " + activityRef.BeginHour + ":" + activityRef.BeginMinute + "-" + ErrorCodes.GetTextFormat(ErrorCodes.Week_day, activityRef.EndMonth, activityRef.EndDay)
            + " " + activityRef.EndHour + ":" + activityRef.EndMinute;

        ActivityContentLabel.text = Global.config.client_strings.TimeLimitItemExchangeContent;

        //创建列表数据
        if (Global.config.time_limit_item_exchange == null || Global.config.time_limit_item_exchange.items == null)
        {
            // Without exchange config the list stays empty; the earlier rows were already
            // destroyed above.
            return;
        }

        for (int i = 0; i < Global.config.time_limit_item_exchange.items.Length; i++)
        {
            GameObject go = NGUITools.AddChild(ListContainterObject, ListItemTemplate);

            LimitTimeExchangeItemListItem b = go.GetComponent<LimitTimeExchangeItemListItem>();

            b.SetInfo(Global.config.time_limit_item_exchange.items[i]);

            // Each row sits 250 units below the previous one, relative to the template position:
            // row 2 is moved by -500 on y.
            b.gameObject.transform.localPosition = new Vector3(b.gameObject.transform.localPosition.x, b.gameObject.transform.localPosition.y - i * 250, b.gameObject.transform.localPosition.z);

            listItems.Add(b);
        }
    }

    void OnCloseBtnClick()
    {
        this.gameObject.SetActive(false);
    }

}
