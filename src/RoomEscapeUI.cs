/*
 * Drives the room-escape activity window. It shows the activity description, a background texture,
 * rewards for the player's finished level, a status widget per level and the remaining entry
 * count, and it switches between an info view and a rank view. Awake subscribes to player and
 * activity-data events, and OnDestroy removes them. Those events re-run the same Update methods
 * that OnEnable calls, so the display follows data changes while the window is open. The enter and
 * sweep buttons check the remaining count first, and the rank button requests data whose reply
 * fills a pooled list.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 华容道
/// </summary>
public class RoomEscapeUI : MonoBehaviour, IUIEntry
{
    public UILabel lblDesc;
    public UILabel lblTimesRemain;
    public ThingItem[] awards;
    public RELevels[] levels;
    public UITexture bgTex;
    // 排行榜
    public GameObject infoView;
    public GameObject rankView;
    public GameObject rankPanel;
    public UIGrid rankGrid;
    public GameObject rankItemTemplate;
    /// <summary>
    /// Pool of rank rows cloned from rankItemTemplate. Rows are reused across rank replies and are
    /// only hidden, never removed.
    /// </summary>
    List<RoomEscapeRankItem> rankItems = new List<RoomEscapeRankItem>();

    /// <summary>
    /// Set in Awake and cleared in OnDestroy. OnBgLoaded checks it, so a texture that arrives after
    /// the window is destroyed is ignored.
    /// </summary>
    static RoomEscapeUI instance;

    public int GetDefineID()
    {
        return 0;
    }

    /// <summary>
    /// 注册UI创建函数
    /// </summary>
    public static void Initialize()
    {
        // Registers OpenUI under the room-escape activity id so the activity opener can create
        // this window.
        ActivityUIOpener.RegOpener((int)ActivityDefine.ROOM_ESCAPE, OpenUI);
    }

    public static UnityEngine.GameObject OpenUI()
    {
        return WindowControl.ShowWindowWithCheckCoExist((int)UIInfo.RoomEscapeUI, true, true, true);
    }

    void SelectInfoView()
    {
        infoView.SetActive(true);
        rankView.SetActive(false);
        rankPanel.SetActive(false);
    }

    void SelectRankView()
    {
        infoView.SetActive(false);
        rankView.SetActive(true);
        rankPanel.SetActive(true);
        // The template itself stays hidden so it never shows as an extra row; only its clones
        // under rankGrid are displayed.
        rankItemTemplate.SetActive(false);
    }

    void Awake()
    {
        instance = this;
        MainPlayer.OnEvent_ActiveEnterCount += OnEventActiveEnterCount;
        ActivityData.OnRoomEscapeRankEvent += OnRoomEscapeRankEvent;
        ActivityData.OnRoomEscapeLevelEvent += OnRoomEscapeLevelEvent;

        ActivityReference activity = Global.activity_mgr.GetReference((int)ActivityDefine.ROOM_ESCAPE);
        if (activity != null)
        {
            lblDesc.text = activity.Comment;
        }

        //load the room escape image
        XYSingleAssetLoader.AsyncLoad("res/gui/huarongdaobeijing.tex", OnBgLoaded);
    }

    void OnDestroy()
    {
        // Mirrors the subscriptions made in Awake. Without this, the static events would keep
        // calling into a destroyed component.
        MainPlayer.OnEvent_ActiveEnterCount -= OnEventActiveEnterCount;
        ActivityData.OnRoomEscapeRankEvent -= OnRoomEscapeRankEvent;
        ActivityData.OnRoomEscapeLevelEvent -= OnRoomEscapeLevelEvent;
        instance = null;
    }

    void OnEnable()
    {
        // Each time the window is shown, it resets to the info view and refreshes the rewards,
        // levels and count from current data.
        SelectInfoView();
        UpdateAward();
        UpdateLevels();
        UpdateRemainCount();
    }

    void OnDisable()
    {
    }

    /// <summary>
    /// 显示奖励
    /// </summary>
    void UpdateAward()
    {
        // Rewards depend on the highest finished level. Slots beyond the returned array are
        // cleared, and a null array leaves every slot as it was. For example, 2 items and 4 slots
        // fill slots 0 and 1 and clear slots 2 and 3.
        ItemsConfig[] items = MiscRoomEscapeProxy.GetItemAward(ActivityData.Instance.roomEscapeFinishLevel);
        if (items != null)
        {
            for (int i = 0; i < awards.Length; ++i)
            {
                if (i < items.Length)
                {
                    ItemReference itemRef = Global.item_mgr.GetReference(items[i].id);
                    int count = items[i].count;
                    awards[i].SetItemInfor(itemRef, count, false);
                }
                else
                {
                    awards[i].Clear();
                }
            }
        }
    }

    void UpdateLevels()
    {
        for (int i = 0; i < levels.Length; ++i)
        {
            // Widgets are zero-based but levels are one-based, so widget 0 shows level 1.
            levels[i].Set(i + 1, ActivityData.Instance.GetRoomEscapeLevelStatus(i + 1));
        }
    }

    void UpdateRemainCount()
    {
        ActivityReference activity = Global.activity_mgr.GetReference((int)ActivityDefine.ROOM_ESCAPE);
        int canCount;
        int totalCount;
        // GetCanEnterCount returns how many entries the player still has, and that number fills
        // the formatted remaining-times text.
        canCount = Global.activity_mgr.GetCanEnterCount(activity, out totalCount);
        lblTimesRemain.text = ErrorCodes.GetTextFormat(ErrorCodes.ROOM_ESCAPSE_REMAIN, canCount);
    }

    //扫荡回调函数
    void Wipe(CommonMsgBoxUI.CommonMsg cm)
    {
        // Only the first (confirm) button acts. The cost check happens at confirmation time, using
        // the sweep cost for the finished level.
        if (cm.ct_ == CommonMsgBoxUI.ClickType.First)
        {
            if (MainPlayer.Instance.AmountIsEnough(MiscRoomEscapeProxy.GetWipCost(ActivityData.Instance.roomEscapeFinishLevel)))
            {
                // Sweeps the room-escape map once.
                MainPlayer.Instance.WipeDungeon(MiscRoomEscapeProxy.MapID(), 1);
            }
            else
            {
                // 钻石不足，弹出充值对话框
                GameMessgeUI.ShowAskRecharge();
            }
        }
    }

    //扫荡
    void OnBtnWipe()
    {
        int maxCount;
        ActivityReference activity = Global.activity_mgr.GetReference((int)ActivityDefine.ROOM_ESCAPE);
        int canCount = Global.activity_mgr.GetCanEnterCount(activity, out maxCount);
        // With no entries left, the prompt is shown and no confirmation box opens.
        if (canCount == 0)
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.OFFLINE_ARENA_NO_COUNT, false, 0, 40, 1.5f);
            return;
        }
        int curLevel = ActivityData.Instance.roomEscapeFinishLevel;
        // The text shows the next level (finished level plus one) and the sweep cost looked up for
        // the finished level. For example, finished level 4 displays level 5 with the cost for 4.
        // Wipe handles the answer.
        CommonMsgBoxUI.CreateCommonMsgBox(
            Wipe,
            null,
            string.Format(ErrorCodes.GetText(ErrorCodes.ROOM_ESCAPSE_WIPE), curLevel + 1, MiscRoomEscapeProxy.GetWipCost(curLevel)),
            ErrorCodes.GetText(ErrorCodes.COMMON_OK),
            ErrorCodes.GetText(ErrorCodes.COMMON_CANCEL),
            0,
            UIWidget.Pivot.Center
        );
    }

    //排行榜
    void OnBtnRank()
    {
        // 发送排名请求消息
        SelectRankView();
        // The rank view appears before the reply arrives; OnRoomEscapeRankEvent fills it when the
        // data comes back.
        MainPlayer.Instance.RequestRoomEscapseRank();
    }

    //进入华容道
    void OnBtnEnter()
    {
        int maxCount;
        ActivityReference activity = Global.activity_mgr.GetReference((int)ActivityDefine.ROOM_ESCAPE);
        int canCount = Global.activity_mgr.GetCanEnterCount(activity, out maxCount);
        // Same remaining-count check as the sweep button, so no dungeon is entered at zero.
        if (canCount == 0)
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.OFFLINE_ARENA_NO_COUNT, false, 0, 40, 1.5f);
            return;
        }
        MainPlayer.Instance.EnterDungeon(MiscRoomEscapeProxy.MapID(), -1);
    }

    void OnBgLoaded(object context, UnityEngine.Object res)
    {
        if (!instance)
            return;
        bgTex.gameObject.SetActive(true);
        // The background object is activated only once its texture has loaded.
        bgTex.mainTexture = res as Texture;
    }

    void OnEventActiveEnterCount(int type, int count)
    {
        // This event fires for any activity type, so only room-escape changes refresh the label.
        if (type == (int)ActivityDefine.ROOM_ESCAPE)
        {
            UpdateRemainCount();
        }
    }

    void OnRoomEscapeLevelEvent()
    {
        // A level change can move the finished level, so everything derived from it is refreshed.
        UpdateAward();
        UpdateLevels();
        UpdateRemainCount();
    }

    void OnBtnInfoView()
    {
        SelectInfoView();
    }

    void OnRoomEscapeRankEvent(RoomEscapeRankData rankData)
    {
        rankItemTemplate.SetActive(false);
        // Every pooled row is hidden first, then rows are shown only for entries in this reply.
        // For example, 5 pooled rows and 3 entries reuse rows 0–2 and keep rows 3–4 hidden, while
        // 3 pooled rows and 5 entries add two new clones.
        for (int i = 0; i < rankItems.Count; i++)
        {
            rankItems[i].gameObject.SetActive(false);
        }
        for (int i = 0; i < rankData.rankList.Count; i++)
        {
            if (i >= rankItems.Count)
            {
                GameObject obj = NGUITools.AddChild(rankGrid.gameObject, rankItemTemplate);
                // Clones are named by their index, and each row receives its one-based rank.
                obj.name = i.ToString();
                rankItems.Add(obj.GetComponent<RoomEscapeRankItem>());
            }
            rankItems[i].gameObject.SetActive(true);
            rankItems[i].Set(i + 1, rankData.rankList[i]);
        }
        // Asks the grid to lay out the visible rows again, since their number may have changed.
        rankGrid.repositionNow = true;
    }
}
