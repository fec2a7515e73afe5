/*
 * Drives the activity-degree window with day, week and month tabs. Each tab switch stores the type
 * in curActveDegreeType, then refreshes the reward boxes, the activity rows and the titles from
 * MainPlayer data for that type. Rows come from a pool of the template item plus clones built
 * once. They are filled in the order of the player's data array and then laid out again so that
 * unfinished rows come first. MainPlayer events, subscribed only while the window is enabled,
 * refresh the rows when an option's progress changes and refresh the boxes and claim button after
 * a reward arrives.
 */
using System.Collections.Generic;
using UnityEngine;

public class ActivityDegreeUI : MonoBehaviour
{
    public UIDraggablePanel dragPanel;
    public UILabel CurrentDegreeLabel;
    public GameObject ActivityList;
    public ActivityDegreeItem activityDegreeItem;
    public DegreeAwardTips awardTips;
    public UITabCheckbox tabCheckBox;
    public UITabCheckbox weekTabCheckBox;
    public UITabCheckbox monthTabCheckBox;
    public GameObject AwardButton;
    public TabButtonGroup tabBtnGroup;


    public List<DegreeAwardBox> awardBoxs;
    /// <summary>
    /// Sized by ActiveObject.kcmax; ShowStepDegree uses its length as the number of award boxes and
    /// thresholds to read.
    /// </summary>
    public UILabel[] degreeConfig = new UILabel[ActiveObject.kcmax];

    public UILabel AwardTitleLabel;
    public UILabel AwardCaptionLabel;

    private ActiveDegreeType curActveDegreeType;

    /// <summary>
    /// The row pool is indexed in step with the option and data arrays of the current type;
    /// Items[0] is the template itself.
    /// </summary>
    private List<ActivityDegreeItem> Items = new List<ActivityDegreeItem>();

    public GameObject DragPanel;

    public static void ShowUI()
    {
        WindowControl.ShowWindowWithCheckCoExist((int)WindowControl.Win_ID.ActivityDegreeUI,
            true, true, true);
    }

    public void ShowRewardTitle()
    {
        switch (curActveDegreeType)
        {
            case ActiveDegreeType.Day:
                AwardTitleLabel.text = ErrorCodes.GetText(ErrorCodes.DAY_ACTIVE_AWARD);
                AwardCaptionLabel.text = ErrorCodes.GetText(ErrorCodes.DAY_ACTIVE);
                break;
            case ActiveDegreeType.Week:
                AwardTitleLabel.text = ErrorCodes.GetText(ErrorCodes.WEEK_ACTIVE_AWARD);
                AwardCaptionLabel.text = ErrorCodes.GetText(ErrorCodes.WEEK_ACTIVE);
                break;
            case ActiveDegreeType.Month:
                AwardTitleLabel.text = ErrorCodes.GetText(ErrorCodes.MONTH_ACTIVE_AWARD);
                AwardCaptionLabel.text = ErrorCodes.GetText(ErrorCodes.MONTH_ACTIVE);
                break;
            default: break;
        }
    }

    public void ShowTabButtonAwardCount()
    {
        tabCheckBox.SetNumber(MainPlayer.Instance.GetDegreeAwardNumber(ActiveDegreeType.Day));
        weekTabCheckBox.SetNumber(MainPlayer.Instance.GetDegreeAwardNumber((ActiveDegreeType.Week)));
        monthTabCheckBox.SetNumber(MainPlayer.Instance.GetDegreeAwardNumber(ActiveDegreeType.Month));
    }

    void Awake()
    {
        activityDegreeItem.gameObject.SetActive(false);
        ShowList();
    }

    void OnEnable()
    {
        // Every enable resets to the day tab. The handlers added here are removed in OnDisable, so
        // reopening the window does not stack them.
        curActveDegreeType = ActiveDegreeType.Day;

        tabBtnGroup.selectedTabName = "DayActive";
        MainPlayer.ActiveAwardResultEvent += OnActiveAwardResult;
        MainPlayer.ActiveOptionChange += OnActiveOptionChange;
        UpdateActivityList();
        ShowRewardsInfo();
        ShowRewardTitle();

        // Resets the scroll and restores the list's position and clip window; the same block
        // follows each tab switch so every tab starts from the same scroll state.
        UIDraggablePanel panel = DragPanel.GetComponent<UIDraggablePanel>();
        if(panel.panel)
        {
            panel.ResetPos();
            DragPanel.transform.localPosition = new Vector3(-98.0f, -41.6f, 0.0f);
            panel.panel.clipRange = new Vector4(29.9f, 3.88f, 526.8f, 480.0f);
        }
               
    }

    void OnDisable()
    {
        MainPlayer.ActiveAwardResultEvent -= OnActiveAwardResult;
        MainPlayer.ActiveOptionChange -= OnActiveOptionChange;
    }

    void Close()
    {
        this.gameObject.SetActive(false);
    }

    ActivityDegreeItem CreateItem()
    {

        GameObject go = Instantiate(activityDegreeItem.gameObject, ActivityList.transform.position, ActivityList.transform.rotation) as GameObject;
        go.transform.parent = ActivityList.transform;
        go.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
        ActivityDegreeItem item = go.GetComponent<ActivityDegreeItem>();

        return item;
    }

    void ShowList()
    {
        ActiveOption[] options = MainPlayer.Instance.GetActiveOptionByType(curActveDegreeType);
        if (options == null)
        {
            return;
        }

        // The template, hidden in Awake, becomes Items[0] and 21 clones follow, giving 22 rows; no
        // type's data may have more entries than that.
        Items.Add(activityDegreeItem);

        // Rows are built once, in Awake or, when the day options were missing then, on the first
        // list update that has options.
        for (int i = 1; i < 22; i++)
        {
            ActivityDegreeItem item = CreateItem();
            item.gameObject.SetActive(true);
            Items.Add(item);

        }

        dragPanel.enabled = true;


    }

    void SortList()
    {
        int length = Items.Count;

        ActivityDegreeItem item;
        // Two passes at 76 units per row, starting from y 55: unfinished active rows first in
        // index order, then rows whose times equals timesMax. Example: with three active rows and
        // only the second finished, row 0 goes to 55, row 2 to -21 and row 1 to -97. Inactive rows
        // are not moved.
        int pos_y = 55;
        List<ActivityDegreeItem> lst = new List<ActivityDegreeItem>();
        for (int i = 0; i < length; i++)
        {
            item = Items[i];
            if (item.gameObject.activeSelf)
            {
                if (item.times != item.timesMax)
                {
                    item.gameObject.transform.localPosition = new Vector3(0, pos_y, 0);
                    pos_y -= 76;

                }
                else
                {
                    lst.Add(item);
                }
            }

        }

        length = lst.Count;
        for (int i = 0; i < length; i++)
        {
            item = lst[i];
            item.gameObject.transform.localPosition = new Vector3(0, pos_y, 0);
            pos_y -= 76;
        }
    }


    void UpdateActivityList()
    {
        ActiveOption[] options = MainPlayer.Instance.GetActiveOptionByType(curActveDegreeType);
        if (options == null)
        {
            return;
        }
        // Items is empty only if the earlier ShowList returned on null options.
        if (Items.Count == 0)
        {
            ShowList();
        }
        ActivityDegreeItem item;
        ActiveOption op;
        int length = options.Length;
        int times;
        int timesMax;

        string _name;
        int[] datas = MainPlayer.Instance.GetActiveDataByType(curActveDegreeType);
        if (datas == null)
        {
            return;
        }
        // The loop runs over the data array and indexes options and Items with the same j, so
        // datas must be no longer than either.
        length = datas.Length;
        for (int j = 0; j < length; j++)
        {
            //赋值
            op = options[j];
            if (op != null && op.activeGetMax != 0)
            {
                // A single-goal option shows as 0/1 or 1/1: with activeGetMax 100, data 40 gives
                // times 0 and data 120 gives times 1. Otherwise the raw data count is shown
                // against activeGetMax.
                if (op.rewardActiveUtilMax)
                {
                    _name = string.Format(ActiveObject.GetItemActiveDisplay(j), op.activeGetMax);
                    timesMax = 1;
                    times = (datas[j] < op.activeGetMax) ? 0 : 1;
                }
                else
                {
                    _name = ActiveObject.GetItemActiveDisplay(j);
                    timesMax = op.activeGetMax;
                    times = datas[j];
                }

                LOG.Trace("HUOYUEDU {0}, {1}, {2}", _name, timesMax, times);

                int value = op.activeValueGet;
                item = Items[j];
                if (!item.gameObject.activeSelf)
                {
                    item.gameObject.SetActive(true);
                }
                item.setName(_name);
                item.setDegree(value);
                item.setTimes(times, timesMax);
                item.isFinish = (times >= timesMax) ? true : false;
                item.id = op.id;
                item.gotoOption = op.gotoOption;

            }
            else
            {
                // An option that is null or has activeGetMax 0 hides its row, so SortList leaves
                // that row out.
                Debug.Log("活跃度活动[ID=" + j + "]没找到配置!");
                item = Items[j];
                if (item.gameObject.activeSelf)
                {
                    item.gameObject.SetActive(false);
                }
            }

        }

        SortList();

        // The header shows the points held for this type over the type's total.
        CurrentDegreeLabel.text = MainPlayer.Instance.GetActiveValueHasByType(curActveDegreeType) + "/" + MainPlayer.Instance.GetTotalActiveDegreeValue(curActveDegreeType);


    }

    /// <summary>
    /// 把活跃度奖励宝箱刷新
    /// </summary>
    void ShowRewardsInfo()
    {
        // Boxes are classified by comparing each threshold with used and has; the tab badges,
        // threshold labels and claim button then follow for the current type.
        int used = MainPlayer.Instance.GetActiveValueUsedByType(curActveDegreeType);
        int has = MainPlayer.Instance.GetActiveValueHasByType(curActveDegreeType);
        UpdateRewardBoxShow(used, has);


        ShowTabButtonAwardCount();
        ShowStepDegree();
        SetRewardButtonEnabled(MainPlayer.Instance.hasReward(curActveDegreeType));
    }

    void SetRewardButtonEnabled(bool bol)
    {
        AwardButton.SetActive(bol);
    }



    /// <summary>
    /// 刷新宝箱上升图
    /// </summary>
    void UpdateRewardBoxShow(int used, int has)
    {
        int[] neededDegrees = MainPlayer.Instance.GetActiveRewardNeedValueByType(curActveDegreeType);
        int rewardIndex = 0;
        // Each threshold is tested against used first, then against has. With thresholds 30, 60
        // and 90, used 30 and has 70, box 0 shows as already claimed, box 1 as claimable and box 2
        // as locked. neededDegrees must not be longer than awardBoxs.
        for (int j = 0; j < neededDegrees.Length; ++j)
        {
            int targetDegree = neededDegrees[j];

            //check used
            if (used >= targetDegree)
            {
                OpenBox(j);
                continue;
            }

            if (has >= targetDegree)
            {
                CloseBox(j, true);
                rewardIndex++;
            }
            else
            {
                CloseBox(j, false);
            }

        }

    }

    void ShowStepDegree()
    {
        int[] neededDegrees = MainPlayer.Instance.GetActiveRewardNeedValueByType(curActveDegreeType);
        // Reads awardBoxs and neededDegrees at every index below degreeConfig.Length, so both need
        // at least that many entries.
        for (int i = 0; i < degreeConfig.Length; ++i)
        {
            DegreeAwardBox box = awardBoxs[i];
            box.SetNeedDegree(neededDegrees[i]);
        }
    }


    void CloseBox(int index, bool isReward = false)
    {
        DegreeAwardBox box = awardBoxs[index];
        if (isReward)
        {
            box.AwardAction();
        }
        else
        {
            box.AwardNoAction();
        }

    }

    void OpenBox(int index)
    {
        DegreeAwardBox box = awardBoxs[index];
        box.AwardAlready();
    }

    public void ShowAwardTip1()
    {
        // All three tip handlers pass the current type, so the tip text matches the selected tab.
        awardTips.show1(curActveDegreeType);
    }

    public void ShowAwardTip2()
    {
        awardTips.show2(curActveDegreeType);
    }

    public void ShowAwardTip3()
    {
        awardTips.show3(curActveDegreeType);
    }

    public void GetAwardClick()
    {
        // Only sends the request; the window updates when ActiveAwardResultEvent calls
        // OnActiveAwardResult.
        MainPlayer.Instance.RequestActiveReward(curActveDegreeType);
    }

    void OnDayActiveDegree()
    {
        // The week and month handlers below repeat this sequence with their own type: rewards are
        // refreshed before rows, and the scroll reset comes last.
        curActveDegreeType = ActiveDegreeType.Day;
        ShowRewardsInfo();
        UpdateActivityList();
        ShowRewardTitle();
        UIDraggablePanel panel = DragPanel.GetComponent<UIDraggablePanel>();
        if(panel.panel)
        {
            panel.ResetPos();
            DragPanel.transform.localPosition = new Vector3(-98.0f, -41.6f, 0.0f);
            panel.panel.clipRange = new Vector4(29.9f, 3.88f, 526.8f, 480.0f);
        }
    }

    void OnWeekActiveDegree()
    {
        curActveDegreeType = ActiveDegreeType.Week;
        ShowRewardsInfo();
        UpdateActivityList();
        ShowRewardTitle();

        UIDraggablePanel panel = DragPanel.GetComponent<UIDraggablePanel>();
        if(panel.panel)
        {
            panel.ResetPos();
            DragPanel.transform.localPosition = new Vector3(-98.0f, -41.6f, 0.0f);
            panel.panel.clipRange = new Vector4(29.9f, 3.88f, 526.8f, 480.0f);
        }
    }

    void OnMonthActiveDegree()
    {
        curActveDegreeType = ActiveDegreeType.Month;
        ShowRewardsInfo();
        UpdateActivityList();
        ShowRewardTitle();

        UIDraggablePanel panel = DragPanel.GetComponent<UIDraggablePanel>();
        if(panel.panel)
        {
            panel.ResetPos();
            DragPanel.transform.localPosition = new Vector3(-98.0f, -41.6f, 0.0f);
            panel.panel.clipRange = new Vector4(29.9f, 3.88f, 526.8f, 480.0f);
        }
    }

    void OnActiveOptionChange(int optionId, int times)
    {
        // Any option change rebuilds every row of the current type, whatever option and count
        // changed.
        UpdateActivityList();
    }

    void OnActiveAwardResult()
    {
          // Refreshes the claim button, boxes and tab badges, but not the rows or threshold
          // labels, then shows the reward prompt.
          SetRewardButtonEnabled(MainPlayer.Instance.hasReward(curActveDegreeType));

	      int used = MainPlayer.Instance.GetActiveValueUsedByType(curActveDegreeType); 
	      int has = MainPlayer.Instance.GetActiveValueHasByType(curActveDegreeType);
          UpdateRewardBoxShow(used, has);

          ShowTabButtonAwardCount();

          GameMessgeUI.ShowPrompt(ErrorCodes.ACTIVE_DEGREE_REWARD, false, 0, 40, 1.5f);

    }

}
