/*
 * Keeps one cached Window per id in a dictionary and loads each window's prefab from Resources
 * under a single persistent root the first time it is shown. ShowWindowWithCheckCoExist is the
 * only call that loads or activates a window. CheckWindowShow, HasFullScreenWindowShow and
 * CloseWindow only read or deactivate what it has cached. Windows are never destroyed here:
 * closing only deactivates, so a later show reuses the same instance.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The windows of the interface, by id. A window is loaded on first use under the one UI root and
/// then shown and hidden. A full-screen window covers the screen; an exclusive one may not stay open
/// beside another exclusive window of the same kind (full-screen or not), so opening it hides that.
/// </summary>
public static class WindowControl
{
    /// <summary>
    /// The window ids; the numbered ones keep their given numbers, the others
    /// are numbered from 201.
    /// </summary>
    public enum Win_ID
    {
        ReliveDialog = 30,
        RechargeUI = 96,
        ActivityDegreeUI = 99,
        ConsumeIngotUI = 110,
        CountryWarShopUI = 137,
        FeteSwordUI = 139,
        FeteSwordRewardUI = 140,
        SinglePayUI = 143,
        LimitTimeExchangeItem = 144,
        CountryMeleeLogUI = 162,
        CountryMeleeOccupyUI = 165,
        CountryMeleeEndUI = 166,
        ReliveDialogImmediate = 168,
        TLPayBackAmountUI = 170,
        /// <summary>
        /// The ids from here on continue from 201. Each new id also needs an entry in panels,
        /// because showing an id missing from panels throws KeyNotFoundException.
        /// </summary>
        MianFaceUI = 201,
        GameMessgeUI = 202,
        CommonMsgBoxUI = 203,
        ItemTipUI = 204,
        EquipTipUI = 205,
        CompareEquipTipUI = 206,
        VipRightUI = 207,
        PiggyBankUI = 208,
        PVPUI = 209,
        SelectCampUI = 210,
        LoginTLGiftUI = 211,
        LuckRedEnvelopeUI = 212,
        ServerOpenGiftUI = 213,
        RoomEscapeUI = 214,
        CountryUI = 215,
        PrestigeRankUI = 216,
        CountryWarResult = 217,
        CountryMeleeRuleUI = 218,
        VipUI = 219,
        VipTLAwardView = 220,
        HotTlPayBackIntegral = 221,
        QuickEnterUI = 222,
        MainPlayerUI = 223,
        ActivitysUI = 224,
        SealedBookUI = 225,
        bloodBottle = 226,
        WorldMapUI = 227,
        SoulFactoryUI = 228,
        KingDefenceShop = 229,
        WorldBossRankListUI = 230,
        LittleAssistantUI = 231,
        VipIbSacle = 232,
        SlideBottleUI = 233,
        HolidayActivityPanelUI = 234,
        GroupInviteView = 235,
        ServerAnnouncedUI = 236,
        DialogueUI = 237,
        ChatUI = 238,
        TaskMianFaceUI = 239,
        NewSysTemUI = 240,
        OfflineArena = 241,
        InterActive = 242,
        ShopUI = 243,
        MysteryShopUI = 244,
        FuncUI = 245,
        NoviceGuideUI = 246,
    }

    /// <summary>
    /// The panel class each window's prefab carries; the prefab is named after it.
    /// </summary>
    private static readonly Dictionary<int, string> panels = new Dictionary<int, string>
    {
        { (int)Win_ID.ReliveDialog, "ReliveDialog" },
        { (int)Win_ID.RechargeUI, "RechargeView" },
        { (int)Win_ID.ActivityDegreeUI, "ActivityDegreeUI" },
        { (int)Win_ID.ConsumeIngotUI, "ConsumeIngotUI" },
        { (int)Win_ID.CountryWarShopUI, "CountryWarShopUI" },
        { (int)Win_ID.FeteSwordUI, "FeteSwordUI" },
        { (int)Win_ID.FeteSwordRewardUI, "FeteSwordRewardUI" },
        { (int)Win_ID.SinglePayUI, "SinglePayUI" },
        { (int)Win_ID.LimitTimeExchangeItem, "LimitTimeExchangeItem" },
        { (int)Win_ID.CountryMeleeLogUI, "CountryMeleeLogUI" },
        { (int)Win_ID.CountryMeleeOccupyUI, "CountryMeleeOccupyUI" },
        { (int)Win_ID.CountryMeleeEndUI, "CountryMeleeEndUI" },
        { (int)Win_ID.ReliveDialogImmediate, "ReliveDialogImmediate" },
        { (int)Win_ID.TLPayBackAmountUI, "TLPayBackAmountUI" },
        { (int)Win_ID.MianFaceUI, "MianFaceUI" },
        { (int)Win_ID.GameMessgeUI, "GameMessgeUI" },
        { (int)Win_ID.CommonMsgBoxUI, "CommonMsgBoxUI" },
        { (int)Win_ID.ItemTipUI, "ItemTipUI" },
        { (int)Win_ID.EquipTipUI, "EquipTipUI" },
        { (int)Win_ID.CompareEquipTipUI, "CompareEquipTipUI" },
        { (int)Win_ID.VipRightUI, "VipRightUI" },
        { (int)Win_ID.PiggyBankUI, "PiggyBankUI" },
        { (int)Win_ID.PVPUI, "PVPUI" },
        { (int)Win_ID.SelectCampUI, "SelectCampUI" },
        { (int)Win_ID.LoginTLGiftUI, "LoginTLGiftUI" },
        { (int)Win_ID.LuckRedEnvelopeUI, "LuckRedEnvelopeUI" },
        { (int)Win_ID.ServerOpenGiftUI, "ServerOpenGiftUI" },
        { (int)Win_ID.RoomEscapeUI, "RoomEscapeUI" },
        { (int)Win_ID.CountryUI, "CountryUI" },
        { (int)Win_ID.PrestigeRankUI, "PrestigeRankUI" },
        { (int)Win_ID.CountryWarResult, "CountryWarResult" },
        { (int)Win_ID.CountryMeleeRuleUI, "CountryMeleeRuleUI" },
        { (int)Win_ID.VipUI, "VipUI" },
        { (int)Win_ID.VipTLAwardView, "VipTLAwardView" },
        { (int)Win_ID.HotTlPayBackIntegral, "HotTlPayBackIntegral" },
        { (int)Win_ID.QuickEnterUI, "QuickEnterUI" },
        { (int)Win_ID.MainPlayerUI, "MainPlayerUI" },
        { (int)Win_ID.ActivitysUI, "ActivitysUI" },
        { (int)Win_ID.SealedBookUI, "SealedBookUI" },
        { (int)Win_ID.bloodBottle, "bloodBottle" },
        { (int)Win_ID.WorldMapUI, "WorldMapUI" },
        { (int)Win_ID.SoulFactoryUI, "SoulFactoryUI" },
        { (int)Win_ID.KingDefenceShop, "KingDefenceShop" },
        { (int)Win_ID.WorldBossRankListUI, "WorldBossRankListUI" },
        { (int)Win_ID.LittleAssistantUI, "LittleAssistantUI" },
        { (int)Win_ID.VipIbSacle, "VipIbSacle" },
        { (int)Win_ID.SlideBottleUI, "SlideBottleUI" },
        { (int)Win_ID.HolidayActivityPanelUI, "HolidayActivityPanelUI" },
        { (int)Win_ID.GroupInviteView, "GroupInviteView" },
        { (int)Win_ID.ServerAnnouncedUI, "ServerAnnouncedUI" },
        { (int)Win_ID.DialogueUI, "DialogueUI" },
        { (int)Win_ID.ChatUI, "ChatUI" },
        { (int)Win_ID.TaskMianFaceUI, "TaskMianFaceUI" },
        { (int)Win_ID.NewSysTemUI, "NewSysTemUI" },
        { (int)Win_ID.OfflineArena, "OfflineArena" },
        { (int)Win_ID.InterActive, "InterActive" },
        { (int)Win_ID.ShopUI, "ShopUI" },
        { (int)Win_ID.MysteryShopUI, "MysteryShopUI" },
        { (int)Win_ID.FuncUI, "FuncUI" },
        { (int)Win_ID.NoviceGuideUI, "NoviceGuideUI" },
    };

    /// <summary>
    /// The flags are overwritten on every ShowWindowWithCheckCoExist call, so they record the
    /// arguments of the last show, not fixed settings of the window.
    /// </summary>
    private class Window
    {
        /// <summary>
        /// If Unity destroys this object, it compares equal to null, and the next show loads the
        /// window again into the same entry.
        /// </summary>
        public GameObject gameObject;
        public bool fullScreen;
        public bool exclusive;
    }

    /// <summary>
    /// Entries are only added or replaced, never removed. Every loop over them therefore skips
    /// entries whose object is null or destroyed.
    /// </summary>
    private static readonly Dictionary<int, Window> windows = new Dictionary<int, Window>();
    private static GameObject uiRoot;

    /// <summary>
    /// Created on first access. DontDestroyOnLoad keeps the root, and every window under it, alive
    /// across level loads. If the root is destroyed anyway, the null check makes a new one.
    /// </summary>
    public static GameObject UIRoot
    {
        get
        {
            if (uiRoot == null)
            {
                uiRoot = new GameObject("UIRoot");
                Object.DontDestroyOnLoad(uiRoot);
            }
            return uiRoot;
        }
    }

    /// <summary>
    /// Shows the window, loading it first if it is not loaded, and returns its object.
    /// </summary>
    public static GameObject ShowWindowWithCheckCoExist(int id, bool fullScreen = true, bool exclusive = true, bool show = true)
    {
        Window window;
        // Loads when the id was never shown or its object has since been destroyed.
        if (!windows.TryGetValue(id, out window) || window.gameObject == null)
        {
            // The resource path is "UI/" plus the panel name; for example, RechargeUI (96) loads
            // "UI/RechargeView".
            GameObject prefab = Resources.Load("UI/" + panels[id]) as GameObject;
            window = new Window();
            // NGUITools.AddChild instantiates the prefab as a child of the root.
            window.gameObject = NGUITools.AddChild(UIRoot, prefab);
            // Gives the instance the prefab's own name in the hierarchy.
            window.gameObject.name = prefab.name;
            windows[id] = window;
        }
        // Set before the hiding loop, which compares the other windows' flags with these values
        // and skips this id.
        window.fullScreen = fullScreen;
        window.exclusive = exclusive;
        if (show)
        {
            // For example, showing VipUI as full-screen and exclusive hides an open ShopUI last
            // shown the same way. It leaves open any window last shown with exclusive false, or
            // with a different fullScreen value. Hidden windows stay loaded and are not reshown
            // when this one closes.
            if (exclusive)
            {
                foreach (KeyValuePair<int, Window> other in windows)
                {
                    Window w = other.Value;
                    if (other.Key != id && w.exclusive && w.fullScreen == fullScreen && w.gameObject != null)
                    {
                        w.gameObject.SetActive(false);
                    }
                }
            }
            // Activated only after the others are hidden.
            window.gameObject.SetActive(true);
        }
        else
        {
            // With show false, the window is only loaded (or kept) inactive, and no other window
            // is touched. This preloads it and returns the object.
            window.gameObject.SetActive(false);
        }
        return window.gameObject;
    }

    public static bool CheckWindowShow(int id)
    {
        Window window;
        // activeSelf reads the window's own flag only, so a window counts as shown even if the
        // root were inactive.
        return windows.TryGetValue(id, out window) && window.gameObject != null && window.gameObject.activeSelf;
    }

    /// <summary>
    /// Counts any active window whose last show passed fullScreen true, whether exclusive or not.
    /// </summary>
    public static bool HasFullScreenWindowShow()
    {
        foreach (Window w in windows.Values)
        {
            if (w.fullScreen && w.gameObject != null && w.gameObject.activeSelf)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Only deactivates the window. The instance and its entry remain, so showing it again needs no
    /// load. An unknown or never-loaded id does nothing.
    /// </summary>
    public static void CloseWindow(int id)
    {
        Window window;
        if (windows.TryGetValue(id, out window) && window.gameObject != null)
        {
            window.gameObject.SetActive(false);
        }
    }
}
