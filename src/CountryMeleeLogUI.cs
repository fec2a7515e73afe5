/*
 * Shows the melee history window with ITEM_MAX rows created once in Awake from a template.
 * OnEnable requests the log list, and OnLog clears every row, then writes one description per
 * entry up to ITEM_MAX. The text depends on whether no camp, the player's camp or another camp
 * won.
 */
using UnityEngine;

public class CountryMeleeLogUI : MonoBehaviour
{
    public const int ITEM_MAX = 10;

    public GameObject itemTemplate = null;
    public UIGrid grid = null;

    private CountryMeleeLogItem[] logItemList = new CountryMeleeLogItem[ITEM_MAX];

    public void Awake()
    {
        // The template is hidden so only its clones show in the grid.
        itemTemplate.SetActive(false);
        for (int i = 0; i < ITEM_MAX; i++)
        {
            GameObject go = NGUITools.AddChild(grid.gameObject, itemTemplate);
            // Names are zero-padded, 00 to 09, so the grid's name order matches creation order.
            go.name = i.ToString("00");
            go.SetActive(true);
            CountryMeleeLogItem item = go.GetComponent<CountryMeleeLogItem>();
            item.SetItem(i + 1, string.Empty);
            logItemList[i] = item;
        }

        MainPlayer.OnCountryMeleeLogList += OnLog;
    }

    public void OnDestroy()
    {
        MainPlayer.OnCountryMeleeLogList -= OnLog;
    }

    public void OnEnable()
    {
        MainPlayer.Instance.ReqCountryMeleeLogList();
        grid.repositionNow = true;
    }

    public void OnLog(CountryMeleeLogList logList)
    {
        // Clearing first blanks rows past the new list's length instead of leaving old entries.
        ClearLog();
        for (int i = 0; i < logList.logList.Count && i < ITEM_MAX; i++)
        {
            string date = logList.logList[i].date;
            // The camp name is used only in the losing text; the winning text uses the continuity
            // count instead.
            string campName = CampType.GetCampName(logList.logList[i].winCamp);
            int continuityCount = logList.logList[i].continuityCount;
			string logDesc;
			if (logList.logList[i].winCamp == -1)//无胜出阵营
			{
				logDesc = string.Format(ErrorCodes.GetText(ErrorCodes.COUNTRY_MELEE_LOG_NO_CAMP), date);
			}
			else if (logList.logList[i].winCamp.Equals(MainPlayer.Instance.Camp))//胜者
			{
				logDesc = string.Format(ErrorCodes.GetText(ErrorCodes.COUNTRY_MELEE_LOG_WIN), date, continuityCount);
			}
			else//败者
			{
				logDesc = string.Format(ErrorCodes.GetText(ErrorCodes.COUNTRY_MELEE_LOG_FAILD), date, campName);
			}

            logItemList[i].SetItem(i + 1, logDesc);
        }
    }

    public void ClearLog()
    {
        for (int i = 0; i < ITEM_MAX; i++)
        {
            logItemList[i].SetItem(i + 1, string.Empty);
        }
    }

    public static void OpenUI()
    {
        WindowControl.ShowWindowWithCheckCoExist((int)WindowControl.Win_ID.CountryMeleeLogUI);
    }
}
