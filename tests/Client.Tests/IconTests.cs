/*
 * Loads event icons and list widgets as fresh panels under the UI root and checks their
 * visibility, glow marks, captions and the window each click opens. Server pushes and shifts of
 * the server clock drive the changes. ServerDate moves the server time to a chosen moment, then
 * runs frames so that time checks made once per second see it.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class IconTests
{
    static void ServerDate(DateTime when)
    {
        // The offset is the whole seconds between the wanted moment and the local clock. A moment
        // 90 seconds ahead sets 90, and the 1.1 seconds that follow let at least one per-second
        // check run.
        XYTime.DeltaOfServerAndClient = (long)(when - DateTime.Now).TotalSeconds;
        Game.Seconds(1.1f);
    }

    [Fact]
    public void EventIconsShowWhileTheirEventsAreOpenGlowAndOpenTheirPanels()
    {
        Game.Start();
        TLPayBackAmountIcon payBack = Game.Load<TLPayBackAmountIcon>();
        TlPayBackIntegralIcon integral = Game.Load<TlPayBackIntegralIcon>();
        TimeLimitItemExchangeIcon exchange = Game.Load<TimeLimitItemExchangeIcon>();
        VipUpTLAwardIcon vip = Game.Load<VipUpTLAwardIcon>();
        RewardType[] icons = { payBack, integral, exchange, vip };
        // All four icons start active, and pay-back, integral and VIP show their glow mark.
        Assert.All(icons, i => Assert.True(i.IsTargetActive()));
        Assert.True(payBack.ShowMark() && integral.ShowMark() && vip.ShowMark());
        Assert.Equal(new[] { "充值返利", "返利积分", "限时兑换", "VIP升级奖励" }, icons.Select(i => i.NameLabel.text));

        // Claiming flags 1 and 2 clears the pay-back mark. Raising property type 25 to 1000 brings
        // the mark back.
        Game.Push("{'id':'TLPayBackAmount','claimed':{'flags':[1,2]}}");
        Assert.False(payBack.ShowMark());
        Game.Push("{'id':'Property','sn':1,'type':25,'value':1000}");
        Assert.True(payBack.ShowMark());
        // A VIP award with count 0 and all false only clears the mark. With all true, the icon
        // goes inactive altogether.
        Game.Push("{'id':'VipTLAward','count':0,'all':false}");
        Assert.False(vip.ShowMark());
        Game.Push("{'id':'VipTLAward','count':0,'all':true}");
        Assert.False(vip.IsTargetActive());

        // At 23:59:30 on the last day of this year, all four icons are inactive. Back at now,
        // three return; the VIP icon stays off because all was pushed true.
        ServerDate(new DateTime(DateTime.Today.Year, 12, 31, 23, 59, 30));
        Assert.All(icons, i => Assert.False(i.IsTargetActive()));
        ServerDate(DateTime.Now);
        Assert.True(payBack.IsTargetActive() && integral.IsTargetActive() && exchange.IsTargetActive());
        Assert.True(exchange.ShowMark());

        Game.Send(payBack, "OnClick");
        Assert.True(WindowControl.CheckWindowShow(170));
        Game.Send(integral, "OnClick");
        Assert.True(WindowControl.CheckWindowShow((int)WindowControl.Win_ID.HotTlPayBackIntegral));
        Game.Send(exchange, "OnClick");
        Assert.True(WindowControl.CheckWindowShow(144));
        Game.Send(vip, "OnClick");
        Assert.True(WindowControl.CheckWindowShow((int)WindowControl.Win_ID.VipTLAwardView));
        Game.NoErrors();
    }

    [Fact]
    public void LuckyPackageIconClaimsUntilTheEntriesAreUsedUp()
    {
        Game.Start();
        // A click claims the package and raises the enter count of activity 13 to 1. The icon
        // stays active until a push sets the count to 3, and an icon loaded inside dungeon 10
        // starts inactive.
        luckyPackageIcon icon = Game.Load<luckyPackageIcon>();
        Assert.True(icon.IsTargetActive());
        Assert.Equal("天降礼包", icon.NameLabel.text);
        Game.Send(icon, "OnClick");
        Game.Until(() => MainPlayer.Instance.GetActEnterCount(13) == 1);
        Assert.True(icon.IsTargetActive());
        Game.Push("{'id':'ActEnterCount','activity':13,'count':3}");
        Assert.False(icon.IsTargetActive());

        MainPlayer.Instance.EnterDungeon(10, -1);
        Game.Until(() => World.currentMapRefid == 10);
        Assert.False(Game.Load<luckyPackageIcon>().IsTargetActive());
        Game.NoErrors();
    }

    [Fact]
    public void IconDropDownCountsGlowsSizesAndClosesOnATapElsewhere()
    {
        Game.Start();
        TotalClientReWardIcon dropDown = Game.Load<TotalClientReWardIcon>();
        Assert.True(dropDown.gameObject.activeSelf);
        luckyPackageIcon lucky = Game.Load<luckyPackageIcon>();
        // The lucky icon's nimbus mark is turned off before the five icons are handed to the
        // drop-down.
        lucky.nimbusMark.SetActive(false);
        dropDown.Rewards = new RewardType[] { Game.Load<TLPayBackAmountIcon>(), Game.Load<TlPayBackIntegralIcon>(), Game.Load<TimeLimitItemExchangeIcon>(),
            Game.Load<VipUpTLAwardIcon>(), lucky };
        Game.Pump(50);
        // With five icons the list takes 2 lines and a back height of 170. Once the lucky icon
        // hides, four icons fit on 1 line and the height is 90.
        Assert.Equal("4", dropDown.Countlabel.text);
        Assert.True(dropDown.effect.activeSelf);
        Assert.Equal(2, dropDown.CurrentLine);
        Assert.Equal(170f, dropDown.backTF_.localScale.y);

        Game.Push("{'id':'ActEnterCount','activity':13,'count':3}");
        Game.Pump(50);
        Assert.Equal(1, dropDown.CurrentLine);
        Assert.Equal(90f, dropDown.backTF_.localScale.y);

        // Clicking opens the child list and hides every mutex object. A mouse press and release at
        // the screen origin, with frames between them, closes the list again.
        dropDown.child.SetActive(false);
        Game.Send(dropDown, "OnClick");
        Assert.True(dropDown.child.activeSelf);
        Assert.All(dropDown.Mutexobjs, m => Assert.False(m.activeSelf));
        Input.PressMouse(0, Vector3.zero);
        Game.Pump(30);
        Input.ReleaseMouse(0);
        Game.Pump(30);
        Assert.False(dropDown.child.activeSelf);

        MainPlayer.Instance.EnterDungeon(10, -1);
        Game.Until(() => World.currentMapRefid == 10);
        // Inside a dungeon a freshly loaded activity icon hides itself.
        Assert.False(Game.Load<TotalClientActivityIcon>().gameObject.activeSelf);
        Game.NoErrors();
    }

    [Fact]
    public void CityIconCaptionsComeFromTheTexts()
    {
        Game.Start();
        UIgridFirstIcon captions = Game.Load<UIgridFirstIcon>();
        Assert.Equal(new[] { "离开", "热门活动", "福利", "跨服活动" },
            new[] { captions.exitDungeonLabel, captions.hotActivtyLabel, captions.rewardLabel, captions.CrossServerLabel }.Select(l => l.text));
    }

    [Fact]
    public void MonthSignTilesShowSignedDaysLightTheNextAndOpenTheTip()
    {
        Game.Start();
        // The third argument is 1 for every tile. Index 0 is shown as signed: icon and dark cover
        // on, day label 1, count blank. Index 1 is the next tile: lit and scaled to 1.1. Index 2
        // stays unlit.
        MonthSignListItem signed = Game.Load<MonthSignListItem>(), next = Game.Load<MonthSignListItem>(), later = Game.Load<MonthSignListItem>();
        signed.SetItemInfo(0, new MonthDaySignReward { item_id = 1001, item_count = 3 }, 1, false);
        next.SetItemInfo(1, new MonthDaySignReward { item_id = 1002, item_count = 20000 }, 1, false);
        later.SetItemInfo(2, new MonthDaySignReward { item_id = 1002, item_count = 5 }, 1, false);
        Assert.True(signed.SigndIcon.gameObject.activeSelf && signed.dark.gameObject.activeSelf);
        Assert.Equal(new[] { "1", "" }, new[] { signed.DayLabel.text, signed.CountLabel.text });
        Assert.False(next.SigndIcon.gameObject.activeSelf);
        // A count of 20000 is shown through COMMON_TEN_THOUSAND with 2, that is, in units of ten
        // thousand.
        Assert.Equal(Game.Text(ErrorCodes.COMMON_TEN_THOUSAND, 2), next.CountLabel.text);
        Assert.True(next.light.gameObject.activeSelf);
        Assert.Equal(1.1f, next.transform.localScale.x);
        Assert.False(later.light.gameObject.activeSelf);
        Assert.Equal(UIManager.GetUISprintname(Global.item_mgr.GetReference(1002).IconFile), next.ItemIcon.spriteName);

        next.OnClick();
        Assert.True(UnityEngine.Object.FindObjectOfType<ItemTipUI>().gameObject.activeInHierarchy);
        Game.NoErrors();
    }

    [Fact]
    public void FallDownListSlidesTheFollowingEntriesAndPutsThemBack()
    {
        Game.Start();
        // Loaded straight from Resources so the entries can be placed 50 apart (0, -50, -100,
        // -150) before the first frame runs.
        FallDownList list = NGUITools.AddChild(WindowControl.UIRoot, (GameObject)Resources.Load("FallDownList")).GetComponent<FallDownList>();
        for (int i = 0; i < list.tranList.Count; i++) list.tranList[i].localPosition = new Vector3(0, -50 * i, 0);
        Game.Pump(50);
        // FallDown(1, 50) moves the entries after index 1 down by 50 within 0.3 s, giving 0, -50,
        // -150, -200. Reset puts them back at the first spacing.
        list.FallDown(1, 50);
        Assert.False(list.IsFinish);
        Game.Seconds(0.3f);
        Assert.True(list.IsFinish);
        Assert.Equal(new[] { 0f, -50f, -150f, -200f }, list.tranList.Select(t => t.localPosition.y));
        list.Reset();
        Assert.Equal(new[] { 0f, -50f, -100f, -150f }, list.tranList.Select(t => t.localPosition.y));
        Game.NoErrors();
    }
}
