/*
 * Shows the occupation window. Awake builds ITEM_MAX rows, sets each to no camp, zero points and
 * 100 remaining, and subscribes to battle info. OnEnable requests occupancy data, and OnOccupy
 * writes the three camp scores and fills rows in list order.
 */
using UnityEngine;

public class CountryMeleeOccupyUI : MonoBehaviour
{
    public UILabel lblScoreShu = null;
    public UILabel lblScoreWei = null;
    public UILabel lblScoreWu = null;
    public const int ITEM_MAX = 9;
    public GameObject itemTemplate = null;
    public UIGrid grid = null;

    private CountryMeleeOccupyItem[] items = new CountryMeleeOccupyItem[ITEM_MAX];

    void Awake()
    {
        MainPlayer.OnCountryMeleeBattleInfo += OnOccupy;

        itemTemplate.SetActive(false);
        for (int i = 0; i < ITEM_MAX; i++)
        {
            GameObject go = NGUITools.AddChild(grid.gameObject, itemTemplate);
            go.name = i.ToString("00");
            go.SetActive(true);
            items[i] = go.GetComponent<CountryMeleeOccupyItem>();
            // A camp of -1 puts the row in the no-camp state until real data arrives.
            items[i].SetItem(string.Empty, -1, 0, 0, 0, 100);
        }
    }

    void OnDestroy()
    {
        MainPlayer.OnCountryMeleeBattleInfo -= OnOccupy;
    }

    void OnEnable()
    {
        grid.repositionNow = true;
        MainPlayer.Instance.ReqCountryMeleeOccupy();
    }

    private void OnOccupy(CountryMeleeBattleInfo info)
    {
        lblScoreShu.text = ErrorCodes.GetTextFormat(ErrorCodes.COUNTRY_MELEE_OCCUPY_POINT1, info.shuScore);
        lblScoreWei.text = ErrorCodes.GetTextFormat(ErrorCodes.COUNTRY_MELEE_OCCUPY_POINT1, info.weiScore);
        lblScoreWu.text = ErrorCodes.GetTextFormat(ErrorCodes.COUNTRY_MELEE_OCCUPY_POINT1, info.wuScore);

        int count = info.meleeGolemList.Count;
        // Golems past the ninth are ignored, and rows past the list's count keep whatever they
        // showed before.
        for (int i = 0; i < count && i < ITEM_MAX; i++)
        {
            CountryMeleeBattleInfo.CountryMeleeGolemInfo golemInfo = info.meleeGolemList[i];
            items[i].SetItem(golemInfo.golemName, golemInfo.occupyCamp,
                golemInfo.shuPoint, golemInfo.weiPoint, golemInfo.wuPoint, golemInfo.remainPoint);
        }
    }

    public static void OpenUI()
    {
        WindowControl.ShowWindowWithCheckCoExist((int)WindowControl.Win_ID.CountryMeleeOccupyUI);
    }
}
