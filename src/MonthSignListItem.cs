/*
 * Shows one day of the monthly sign-in calendar: the reward item icon, a quality frame, and either
 * the reward count or a signed mark with the day number. SetItemInfo decides this by comparing
 * dayCount, a zero-based day index, with the number of days already signed. Clicking shows the
 * reward's item tips.
 */
using UnityEngine;

class MonthSignListItem : MonoBehaviour
{
    public UISprite ItemIcon;
    public UISprite ItemFrameIcon;
    public UILabel CountLabel;
    public UILabel DayLabel;
    public UISprite SigndIcon;

    public UISlicedSprite light;
    public UISprite dark;

    MonthDaySignReward rewardInfo;

    /// <summary>
    /// It is set only while it is -1 or 0, so the first positive signed count passed in is kept.
    /// </summary>
    public int current_month_sign = -1;
    public void SetItemInfo(int dayCount, MonthDaySignReward rewardConfig, int signDayCounts, bool month_sign_reward)
    {
        ItemReference item_ref = Global.item_mgr.GetReference(rewardConfig.item_id);

        this.rewardInfo = rewardConfig;

        ItemIcon.atlas = UIManager.GetUIAtlas(UIManager.Getatlaname(item_ref.IconFile));
        ItemIcon.spriteName = UIManager.GetUISprintname(item_ref.IconFile);

        if (item_ref.Quality < 0)
        {
            // A negative quality hides the frame; the other branch only sets the frame's colour.
            ItemFrameIcon.enabled = false;
        }
        else
        {
            ItemFrameIcon.color = ItemReference.GetColorByQuality(item_ref.Quality);
        }

        // Days below the signed count are signed: with 3 days signed, indexes 0 to 2 show the mark
        // and the days "1" to "3".
        if (signDayCounts > dayCount)
        {
            if (!SigndIcon.gameObject.activeSelf)
            {
                SigndIcon.gameObject.SetActive(true);
            }
            CountLabel.text = string.Empty;
            DayLabel.text = (dayCount + 1).ToString();

            if (dark != null && !dark.gameObject.activeSelf)
            {
                dark.gameObject.SetActive(true);
            }
        }
        else
        {
            if (SigndIcon.gameObject.activeSelf)
            {
                SigndIcon.gameObject.SetActive(false);
            }
            CountLabel.text = GlobalFun.CountFormat(rewardConfig.item_count);
            DayLabel.text = string.Empty;

            if (dark != null && dark.gameObject.activeSelf)
            {
                dark.gameObject.SetActive(false);
            }
        }

        if (current_month_sign == -1 || current_month_sign == 0)
        {
            current_month_sign = signDayCounts;
        }

        // The day right after the signed ones is highlighted and enlarged by 10%, unless
        // month_sign_reward is set: with 3 days signed, that is index 3.
        if (signDayCounts == dayCount && !month_sign_reward)
        {
            if (!light.gameObject.activeSelf)
            {
                light.gameObject.SetActive(true);
            }
            gameObject.transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
        }
        else
        {
            if (light.gameObject.activeSelf)
            {
                light.gameObject.SetActive(false);
            }
            gameObject.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
        }
    }

    public void OnClick()
    {
        ActivitysUI.ShowItemTips(ClientItem.Create(rewardInfo.item_id, rewardInfo.item_count));
    }
}
