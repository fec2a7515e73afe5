/*
 * Builds the shop list for whichever of the country war or country melee modes is active, and
 * keeps a cooldown indicator in step with the matching player cooldown. Awake subscribes to the
 * two cooldown events and OnDestroy removes them. Start hides the item template and fills the grid
 * once, cloning the template for each store entry. OnEnable runs on every showing and picks the
 * title sprite and cooldown visibility for the active mode. OpenUI is the entry point the
 * main-screen overlays call.
 */
using UnityEngine;

public class CountryWarShopUI :MonoBehaviour
{
    public UIDraggablePanel dragPanel;
    public PageUIGrid gridPage;
    public CountryWarShopItem itemTpl;
    public CountryWarShopCD countryWarShopCD;
    public UISprite spTitle;
    private bool _started;
    private void Awake()
    {
        MainPlayer.OnEventCountryWarShopBuyItem += OnEventCountryWarShopBuyItem;
        MainPlayer.OnCountryMeleeItemCD += OnEventCountryMeleeShopBuyItem;
    }

    void Start()
    {
        _started = true;
        itemTpl.gameObject.SetActive(false);
        InitShopItems();
    }

    private void OnDestroy()
    {
        MainPlayer.OnEventCountryWarShopBuyItem -= OnEventCountryWarShopBuyItem;
        MainPlayer.OnCountryMeleeItemCD -= OnEventCountryMeleeShopBuyItem;
    }

    /// <summary>
    /// Unity calls OnEnable before Start on the first activation, so the panel reset happens only
    /// on later showings, after the items exist.
    /// </summary>
    void OnEnable()
    {
        if (_started == true)
        {
            dragPanel.Reset();

        }

        if (World.IsCountryWar())
        {
            spTitle.spriteName = "title_shangcheng";
            countryWarShopCD.gameObject.SetActive(MainPlayer.Instance.countryWarShopItemCD.cd > 0);
        }
        else if (World.IsCountryMelee())
        {
            spTitle.spriteName = "title_yaodian";
            countryWarShopCD.gameObject.SetActive(MainPlayer.Instance.countryMeleeItemCD.cd > 0);
        }
        
    }

   
    private void OnEventCountryWarShopBuyItem()
    {
        countryWarShopCD.gameObject.SetActive(MainPlayer.Instance.countryWarShopItemCD.cd > 0);
    }

    private void OnEventCountryMeleeShopBuyItem(CountryMeleeItemCD itemCD)
    {
        countryWarShopCD.gameObject.SetActive(itemCD.cd > 0);
    }

    private void InitShopItems()
    {
        // This default is replaced in both branches below; outside either mode the method returns
        // before building anything, so no items are created.
        int length = MiscCountryWarConfig.countryWarStoreCount;
        CountryWarStoreConfig[] configs; 
        if (World.IsCountryWar())
        {
            length = MiscCountryWarConfig.countryWarStoreCount;
            configs = MiscCountryWarConfig.GetCountryWarStoreConfigs();
        }
        else if (World.IsCountryMelee())
        {
            length = MiscCountryMeleeConfig.countryWarStoreCount;
            configs = MiscCountryMeleeConfig.GetCountryWarStoreConfigs();
        }
        else
        {
            return;
        }

        for (int i = 0; i < length; i++)
        {
            CountryWarStoreConfig cfg = configs[i];
            var item = CreatWarLogItem();
            item.SetCountryWarStoreConfig(i, cfg);
        }

        gridPage.repositionNow = true;
        // Dragging is turned on only when there are more than six entries: six leaves it off,
        // seven turns it on.
        dragPanel.enabled = length > 6;
    }

    private CountryWarShopItem CreatWarLogItem()
    {
        // After Start the template is inactive, so the clone starts inactive and is switched on at
        // the end; its scale is reset to 1 after it is reparented under the grid.
        GameObject newItem = Instantiate(itemTpl.gameObject, gridPage.transform.position, gridPage.transform.rotation) as GameObject;
        newItem.transform.parent = gridPage.transform;
        newItem.transform.localScale = new Vector3(1, 1, 1);
        CountryWarShopItem tpl = newItem.GetComponent<CountryWarShopItem>();
        newItem.SetActive(true);
        return tpl;
    }

    void Close()
    {
        // Only hides the window, so the event subscriptions stay in place and OnEnable runs again
        // on the next showing.
        gameObject.SetActive(false);
    }

    public static void OpenUI()
    {
        WindowControl.ShowWindowWithCheckCoExist((int)WindowControl.Win_ID.CountryWarShopUI
            , true
            , true
            , true);
    }
}
