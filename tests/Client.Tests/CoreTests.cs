/*
 * Tests of pieces that work without a login: window stacking, the timed prompt, message boxes,
 * saved settings, config and table loading, activity time windows, and number and time texts.
 * FreshScene resets the player and reloads Global before each test that needs them.
 * TimeAndCountTexts calls only static formatters and skips it.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class CoreTests
{
    /// <summary>
    /// Called first in each test, so windows, settings and tables left over from an earlier test
    /// are replaced. Debug.quiet is set before anything loads.
    /// </summary>
    static void FreshScene()
    {
        Debug.quiet = true;
        Player.Reset();
        Global.Load();
    }

    [Fact]
    public void WindowOpensUnderTheRootAndClosesTheWindowThatMayNotStayBesideIt()
    {
        FreshScene();
        // A full-screen window is placed under UIRoot and counts as shown full screen.
        GameObject country = WindowControl.ShowWindowWithCheckCoExist((int)WindowControl.Win_ID.CountryUI);
        Assert.Same(WindowControl.UIRoot.transform, country.transform.parent);
        Assert.NotNull(country.GetComponent<CountryUI>());
        Assert.True(WindowControl.HasFullScreenWindowShow());

        // With these flags the item tip opens beside the country window without closing it.
        GameObject tip = WindowControl.ShowWindowWithCheckCoExist((int)WindowControl.Win_ID.ItemTipUI, false, true, true);
        Assert.True(country.activeSelf && tip.activeSelf);

        // The prestige rank window may not stay beside the country window, so opening it closes
        // that window while the tip stays open.
        PrestigeRankUI.OpenUI();
        Assert.False(WindowControl.CheckWindowShow((int)WindowControl.Win_ID.CountryUI));
        Assert.True(WindowControl.CheckWindowShow((int)WindowControl.Win_ID.PrestigeRankUI));
        Assert.True(tip.activeSelf);

        CountryUI.CloseUI();
        // After CloseUI, opening the window again returns the same GameObject, so closed windows
        // are kept and reused rather than rebuilt.
        Assert.Same(country, WindowControl.ShowWindowWithCheckCoExist((int)WindowControl.Win_ID.CountryUI));
    }

    [Fact]
    public void PromptShowsItsTextForItsTimeAndACodeShowsTheCodesText()
    {
        FreshScene();
        // The last argument is the display time. At 0.5 s the text is still shown. After 0.5 + 0.6
        // = 1.1 s it is cleared to an empty string.
        GameMessgeUI.ShowPrompt("hello", false, 0, 40, 1f);
        Assert.Equal("hello", Game.Prompt);
        Game.Seconds(0.5f);
        Assert.Equal("hello", Game.Prompt);
        Game.Seconds(0.6f);
        Assert.Equal(string.Empty, Game.Prompt);

        // A code is shown as its text. Passing true as the second argument appends the new text on
        // a new line under the current prompt instead of replacing it.
        GameMessgeUI.ShowPrompt(ErrorCodes.COMMON_NOT_ENOUGH_AMOUNT);
        Assert.Equal("元宝不足", Game.Prompt);
        GameMessgeUI.ShowPrompt("more", true);
        Assert.Equal("元宝不足\nmore", Game.Prompt);
    }

    [Fact]
    public void MessageBoxCallsBackWithTheButtonAndCloses()
    {
        FreshScene();
        CommonMsgBoxUI.ClickType? pressed = null;
        // The callback gets the message box, and its ct_ field tells which button was pressed. The
        // second button is shown only because a second label was passed, as the one-button box
        // below shows.
        CommonMsgBoxUI.CreateCommonMsgBox(m => pressed = m.ct_, "title", "text", "ok", "cancel");
        CommonMsgBoxUI box = Game.Box;
        Assert.Equal("title", box.titleLabel.text);
        Assert.Equal("text", box.textLabel.text);
        Assert.Equal("cancel", box.secondLabel.text);
        Assert.True(box.secondButton.activeSelf);
        Game.Send(box, "OnSecondClick");
        Assert.Equal(CommonMsgBoxUI.ClickType.Second, pressed);
        Assert.False(box.gameObject.activeSelf);

        // A null callback with a single button must close without an error on the first click.
        CommonMsgBoxUI.CreateCommonMsgBox(null, "t", "one button", "ok");
        Assert.False(Game.Box.secondButton.activeSelf);
        Game.Send(Game.Box, "OnFirstClick");
        Game.NoErrors();
    }

    [Fact]
    public void SettingsSaveLoadAndApply()
    {
        FreshScene();
        // A fresh folder under the temp path ensures no earlier settings file exists, so loading
        // yields the default low quality.
        Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "settings-" + Guid.NewGuid().ToString("N"));
        Setting.LoadSetting();
        Assert.Equal(Setting.QualityLevelLow, Setting.QualityLevel);

        Setting.QualityLevel = Setting.QualityLevelLow;
        Setting.Volume = 0.25f;
        Setting.HideAllPlayer = true;
        // The values are saved, then overwritten in memory and cleared. Loading has to bring back
        // low quality, 0.25 volume and hidden players, so SaveLoginDate writes all three.
        Setting.SaveLoginDate();
        Setting.QualityLevel = Setting.QualityLevelHigh;
        Setting.Volume = 1f;
        Setting.HideAllPlayer = false;
        Setting.Clear();
        Setting.LoadSetting();
        Assert.Equal(Setting.QualityLevelLow, Setting.QualityLevel);
        Assert.Equal(0.25f, Setting.Volume);
        Assert.True(Setting.HideAllPlayer);
        // The role limit follows the quality level: Low for low quality, Middle after switching to
        // middle.
        Assert.Equal(Setting.Low, Setting.GetMaxActiveRole());
        Setting.QualityLevel = Setting.QualityLevelMiddle;
        Assert.Equal(Setting.Middle, Setting.GetMaxActiveRole());

        // The camera is tagged the way Scene.Start tags its own, and the low-quality setting then
        // changes its culling mask and turns fog off.
        GameObject camera = new GameObject("MainCamera", typeof(Camera));
        camera.tag = "MainCamera";
        Setting.QualityLevel = Setting.QualityLevelLow;
        Setting.DoGameSetting();
        Assert.Equal(-34817, camera.GetComponent<Camera>().cullingMask);
        Assert.False(RenderSettings.fog);
    }

    [Fact]
    public void ConfigAndTablesLoad()
    {
        FreshScene();
        Assert.Equal(5, Global.config.country.VoteConfig.Length);
        Assert.Equal(4, Global.config.sword_pool_config.maps.Length);
        Assert.NotNull(Global.config.country_war);
        Assert.Equal("金疮药", Global.item_mgr.GetReference(1001).Name);
        // An unknown ID returns null rather than throwing.
        Assert.Null(Global.item_mgr.GetReference(9999));
        Assert.Equal(MapType.COUNTRY_MELEE, Global.mapr_mgr.GetReference(21).Type);
        Assert.Equal("张角", Global.role_mgr.GetReference(201).Name);
        Assert.True(Global.buff_mgr.GetReference(1).IsBuff);
        Assert.Equal(5, Global.skybook_mgr.GetReference(1).EffectDictConfig.Count);

        // The game config is written gzip-compressed into a file that still ends in .xml.
        // LoadConfig reads it back with VoterLimitLevel 30, so it accepts compressed input under
        // that name. The usings close both streams first, which writes the gzip trailer.
        string zipped = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml");
        using (var file = File.Create(zipped))
        using (var gzip = new ICSharpCode.SharpZipLib.GZip.GZipOutputStream(file))
        {
            byte[] xml = File.ReadAllBytes(Path.Combine(Application.streamingAssetsPath, "GameConfig.xml"));
            gzip.Write(xml, 0, xml.Length);
        }
        Assert.Equal(30, Global.LoadConfig(zipped).country.VoterLimitLevel);
    }

    [Fact]
    public void ActivityWindowsAndEntryConditions()
    {
        FreshScene();
        // The window wraps past midnight: from 22 to 2 it is open when the hour is 22 or later, or
        // before 2. It lasts (24 − 22 + 2) × 3600 = 14400 seconds.
        var daily = new ActivityReference { ID = 900, HasTimeLimit = true, BeginHour = 22, EndHour = 2 };
        DateTime now = XYTime.ServerTime;
        Assert.Equal(now.Hour >= 22 || now.Hour < 2, daily.CheckOpen());
        Assert.Equal(4 * 3600, daily.TimeLimit);
        Assert.True(Global.activity_mgr.GetReference(18).IsOpen);
        Assert.False(Global.activity_mgr.GetReference(8).IsOpen);
        Assert.Equal(0, Global.activity_mgr.GetReference(8).TimeLeft);
        // A reference with no time limit is always open.
        Assert.True(new ActivityReference().CheckOpen());

        // Checks come in this order: missing ID first, then closed. Activities 18 and 56 pass with
        // NONE.
        Assert.Equal(ErrorCodes.ACTIVITY_NOT_EXIST, ActivityManager.CheckEnterCondition(999));
        Assert.Equal(ErrorCodes.ACTIVITY_NOT_OPEN, ActivityManager.CheckEnterCondition(8));
        Assert.Equal(ErrorCodes.NONE, ActivityManager.CheckEnterCondition(18));
        Assert.Equal(ErrorCodes.NONE, ActivityManager.CheckEnterCondition(56));
    }

    [Fact]
    public void TimeAndCountTexts()
    {
        // Hours appear only when there is at least one, as 3605 → 01:00:05 shows, and a negative
        // count shows 00:00.
        Assert.Equal("01:05", GameTimer.GetTimeString(65));
        Assert.Equal("01:00:05", GameTimer.GetTimeString(3605));
        Assert.Equal("00:00", GameTimer.GetTimeString(-3));
        Assert.Equal("02:00:01", XYTime.GetCountDownHourStr(7201));
        // Up to 9999 the count is printed as it is. 35000 gives 3万, so the fraction is cut off,
        // not rounded. The other format keeps one decimal: 123456 → 12.3万.
        Assert.Equal("9999", GlobalFun.CountFormat(9999));
        Assert.Equal("3万", GlobalFun.CountFormat(35000));
        Assert.Equal("12.3万", GlobalFun.CountFormatSupper(123456));
        // Only the two largest units are shown: 2 days 3 hours 59 seconds drops the seconds, and
        // 330 seconds gives 5 minutes.
        Assert.Equal("2天3小时", GlobalFun.formatTime1(2 * 86400 + 3 * 3600 + 59, 0));
        Assert.Equal("5分钟", GlobalFun.formatTime1(330, 0));
        // The first call with a key succeeds, and an immediate second call with the same key is
        // refused.
        Assert.True(OperateCD.IsOperate("core-test", 1000));
        Assert.False(OperateCD.IsOperate("core-test", 1000));
    }
}
