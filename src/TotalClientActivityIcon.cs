/*
 * Base dropdown icon that gathers its child reward icons every frame. It sums their counts into a
 * badge, turns on the flash effect when any reward wants a mark, relayouts the grid when the set
 * of visible rewards changes, and resizes the background to the number of rows. A click toggles
 * the dropdown and hides the listed competing UI. Any mouse release or touch that is not over UI
 * closes the dropdown.
 */
using UnityEngine;

/// <summary>
/// 所有客户端活动图标的基类
/// </summary>
public class TotalClientActivityIcon : MonoBehaviour
{
    public GameObject child;										// 下拉图标
	public GameObject effect;										// 闪光特效
	public UILabel Countlabel;										// 次数标签
    public GameObject[] Mutexobjs;                                  //点开下拉列表时隐藏的功能栏
	public RewardType[] Rewards;									// 活动图标，所有活动图标都挂在child下
	public UIGrid grid;												// 图标组
    public UIGrid GridSelf;                                         // 图标组
    public int offeset = 10;//上下偏移

    public Transform backTF_;                                       // 包括 背景框
    public int CurrentLine;                                         // 现在行数
	
    /// <summary>
    /// Bit i is set when Rewards[i]'s target is active. Comparing with last frame's mask detects
    /// any change in which rewards show, not only in how many.
    /// </summary>
    private int BitMark; // 标志当前开启活动的比特触发标志

    protected void Start()
    {
        // Outside city scenes the whole icon is hidden.
        gameObject.SetActive(World.IsCity());
        grid.Reposition();
    }

    protected void Update()
    {
        int count = 0;
        int CountReword = 0;
        bool reward = false;
        int tmpBitMark = 0;
		for (int i = 0; i < Rewards.Length; i++)
	    {
            if(null == Rewards[i])
            {
                continue;
            }

            if (Rewards[i].IsTargetActive())
            {
                CountReword++; //这里表示奖励的个数
                tmpBitMark |= 1 << i; //比特标志位
            }

            count += Rewards[i].GetCount();
            if (!reward && Rewards[i].ShowMark())
            {
                reward = true;
            }
	    }

        //如果开启的活动改变
        if (BitMark != tmpBitMark)
        {
            GridSelf.repositionNow = true;
            BitMark = tmpBitMark;
        }

        effect.SetActive(reward);

        if (Countlabel != null && Countlabel.transform.parent)
        {
            if (count > 0)
            {
                Countlabel.transform.parent.gameObject.SetActive(true);
                Countlabel.text = count.ToString();
            }
            else
            {
                Countlabel.transform.parent.gameObject.SetActive(false);
            }
        }

        // Ceiling division for rows: 7 active rewards with maxPerLine 4 give 7 % 4 = 3, so 7 / 4 =
        // 1 plus 1 = 2 rows; 8 rewards give exactly 2.
        if (CountReword % GridSelf.maxPerLine > 0)
        {
            CountReword /= GridSelf.maxPerLine;
            CountReword += 1;
        }
        else
            CountReword /= GridSelf.maxPerLine;

        if (CountReword != CurrentLine)
        {
            CurrentLine = CountReword;
            Vector3 nowscale = backTF_.localScale;
            // Background height follows the rows: 2 rows with cellHeight 50 and offeset 10 give a
            // y scale of 110.
            nowscale.y = CurrentLine * GridSelf.cellHeight + offeset;

            backTF_.localScale = nowscale; //更新背景大小
        }
        //用于左右按键隐藏
        if (UIManager.isUIPressed())
        {
            // Presses on UI leave the dropdown alone, so clicking its own icons does not close it.
            return;
        }

        if (Input.GetMouseButtonUp(0) || Input.GetMouseButtonUp(1) || Input.GetMouseButtonUp(2) || Input.touchCount > 0)
        {
            child.SetActive(false);
        }
    }

    protected void OnClick()
    {
        child.SetActive(!child.activeSelf);
        if (child.activeInHierarchy)
        {
            for (int i = 0; i < Mutexobjs.Length; i++)
            {
                if (Mutexobjs[i].activeInHierarchy)
                {
                    Mutexobjs[i].SetActive(false);
                }
            }
        }
    }
}
