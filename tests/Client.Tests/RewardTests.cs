/*
 * Exercises the time-limited reward windows: the login gift calendar, the server-open gift, single
 * and accumulated pay tiers, pay-back rows, item exchange and the lucky red envelope. Each test
 * opens a window after Game.Start, finds it with FindObjectOfType and checks its sprites and
 * labels. It then claims a reward and reads the sent message through Game.Sent and Game.Field. In
 * most tests a claim is first refused with FullBag, and in the two gift windows also with the
 * server clock a day ahead, before an empty 30-slot bag lets it through. Server time is shifted
 * through XYTime.DeltaOfServerAndClient, set either directly or through ServerClock.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class RewardTests
{
    /// <summary>
    /// A bag with capacity 4 that already holds four stacks, so any claim that needs a free slot is
    /// refused with COMMON_NOT_ENOUGH_BAG_SPACE.
    /// </summary>
    const string FullBag = "{'id':'Bag','capacity':4,'items':[{'sn':11,'refid':1001,'count':5},{'sn':12,'refid':1002,'count':12},"
        + "{'sn':13,'refid':2001,'count':1},{'sn':14,'refid':2501,'count':1}],'equips':[]}";

    /// <summary>
    /// Sets the offset so that server time equals today's midnight plus secondsOfDay, whatever the
    /// local time. For example, 12 * 3600 + 300 puts the server at 12:05, and the cast to long
    /// drops the fraction of a second.
    /// </summary>
    static void ServerClock(int secondsOfDay)
    {
        XYTime.DeltaOfServerAndClient = (long)(DateTime.Today.AddSeconds(secondsOfDay) - DateTime.Now).TotalSeconds;
    }

    [Fact]
    public void LoginGiftCalendarShowsEachDayAndClaimsToday()
    {
        Game.Start();
        LoginTLGiftUI.OpenUI();
        LoginTLGiftUI ui = UnityEngine.Object.FindObjectOfType<LoginTLGiftUI>();
        LoginTLGiftItem[] days = ui.grid.GetComponentsInChildren<LoginTLGiftItem>();
        // The first four days show four different status sprites, and today is the third day,
        // which is why the tip and the enabled button belong to days[2].
        Assert.Equal(31, days.Length);
        Assert.Equal(new[] { "yilingqu", "yiguoqi", "kelingqu", "weikaiqi" }, days.Take(4).Select(d => d.spStatus.spriteName));
        // Each date is drawn with four digit sprites (month tens, month units, day tens, day
        // units), so T_0 T_1 T_0 T_2 reads 01-02 for the second day.
        Assert.Equal(new[] { "T_0", "T_1", "T_0", "T_2" }, new[] { days[1].dateItem.spMonth_1, days[1].dateItem.spMonth_2, days[1].dateItem.spDay_1, days[1].dateItem.spDay_2 }.Select(s => s.spriteName));
        Assert.Equal("第3天的礼物", ui.lblTips.text);
        Assert.Equal("3", ui.awardItems[0].countLabel.text);
        Assert.False(ui.awardItems[2].gameObject.activeSelf);
        Assert.True(ui.btnReceive.isEnabled);

        // Selecting another day redraws the tip and the awards for that day; the receive button is
        // disabled on the second day.
        Game.Send(days[1], "OnClick");
        Assert.Equal("第2天的礼物", ui.lblTips.text);
        Assert.False(ui.btnReceive.isEnabled);
        Game.Send(days[2], "OnClick");
        Game.Push(FullBag);
        Game.Send(ui, "OnReceive");
        Assert.Equal(Game.Text(ErrorCodes.COMMON_NOT_ENOUGH_BAG_SPACE), Game.Prompt);
        // Moving server time 86400 seconds ahead makes the selected day out of date, so the claim
        // is refused with SERVER_OPEN_GIFT_TOUT. Neither refusal sends RcvTLLoginGift.
        XYTime.DeltaOfServerAndClient += 86400;
        Game.Send(ui, "OnReceive");
        Assert.Equal(Game.Text(ErrorCodes.SERVER_OPEN_GIFT_TOUT), Game.Prompt);
        Assert.Empty(Game.Sent("RcvTLLoginGift"));

        // Back at real time and with room in the bag, the claim sends one RcvTLLoginGift for day
        // 3. The button then disables and the day's sprite switches to the received one.
        XYTime.DeltaOfServerAndClient = 0;
        Game.Send(days[2], "OnClick");
        Game.Push("{'id':'Bag','capacity':30,'items':[],'equips':[]}");
        Game.Send(ui, "OnReceive");
        Game.Until(() => !ui.btnReceive.isEnabled);
        Assert.Equal("3", Game.Field(Game.Sent("RcvTLLoginGift").Single(), "day"));
        Assert.Equal("yilingqu", days[2].spStatus.spriteName);
        Game.NoErrors();

        // A window across the new year, shorter than the days the server has counted.
        Game.Start();
        // Only the month and day fields of the activity reference change. The calendar rebuilt on
        // open lists two entries, with the second drawn as 01-01, while the tip still names day 3.
        ActivityReference act = Global.activity_mgr.GetReference(ActivityType.ACT_LOGIN_GIFT);
        act.BeginMonth = 12;
        act.BeginDay = 31;
        act.EndMonth = 1;
        act.EndDay = 1;
        LoginTLGiftUI.OpenUI();
        ui = UnityEngine.Object.FindObjectOfType<LoginTLGiftUI>();
        days = ui.grid.GetComponentsInChildren<LoginTLGiftItem>();
        Assert.Equal(2, days.Length);
        Assert.Equal(new[] { "T_0", "T_1", "T_0", "T_1" }, new[] { days[1].dateItem.spMonth_1, days[1].dateItem.spMonth_2, days[1].dateItem.spDay_1, days[1].dateItem.spDay_2 }.Select(s => s.spriteName));
        Assert.Equal("第3天的礼物", ui.lblTips.text);
        Game.NoErrors();
    }

    [Fact]
    public void ServerOpenGiftShowsTheSevenDaysAndClaimsToday()
    {
        Game.Start();
        ServerOpenGiftUI.OpenUI();
        ServerOpenGiftUI ui = UnityEngine.Object.FindObjectOfType<ServerOpenGiftUI>();
        // Day rows read expired, claimable and not open. Picking the third day changes the first
        // award count from 2 to 3 and disables the button.
        Assert.Equal(new[] { "已过期", "可领取", "未开启" }, ui.daysItem.Take(3).Select(d => d.lblWaitTime.text));
        Assert.Equal("2", ui.awardItems[0].countLabel.text);
        Assert.True(ui.btnReceive.isEnabled);
        Game.Send(ui.daysItem[2], "OnClick");
        Assert.Equal("3", ui.awardItems[0].countLabel.text);
        Assert.False(ui.btnReceive.isEnabled);

        Game.Send(ui.daysItem[1], "OnClick");
        Game.Push(FullBag);
        Game.Send(ui, "OnReceive");
        Assert.Equal(Game.Text(ErrorCodes.COMMON_NOT_ENOUGH_BAG_SPACE), Game.Prompt);
        // As with the login gift, a full bag and then a day-ahead clock each prompt and send no
        // SendGetOpenServerGift.
        XYTime.DeltaOfServerAndClient += 86400;
        Game.Send(ui, "OnReceive");
        Assert.Equal(Game.Text(ErrorCodes.SERVER_OPEN_GIFT_TOUT), Game.Prompt);
        Assert.Empty(Game.Sent("SendGetOpenServerGift"));

        XYTime.DeltaOfServerAndClient = 0;
        Game.Send(ui.daysItem[1], "OnClick");
        Game.Push("{'id':'Bag','capacity':30,'items':[],'equips':[]}");
        Game.Send(ui, "OnReceive");
        // The label and button change as soon as OnReceive runs. The wait then lasts until
        // MainPlayer marks day 2 (daysItem index 1 plus one) as RECEIVED.
        Assert.Equal("已领取", ui.daysItem[1].lblWaitTime.text);
        Assert.False(ui.btnReceive.isEnabled);
        Game.Until(() => MainPlayer.Instance.GetOSGDayGiftStatus(2) == LTAwardStatus.RECEIVED);
        Assert.Single(Game.Sent("SendGetOpenServerGift"));
        Game.NoErrors();
    }

    [Fact]
    public void SinglePaymentListsTheTiersNotTakenAndClaimsADueOne()
    {
        Game.Start();
        SinglePayUI.ShowSingleRecharge();
        Game.Pump(50);
        // FindObjectsOfType returns objects in no set order, so only active rows are kept and they
        // are sorted by index_.
        SinglePayItemUI[] rows = UnityEngine.Object.FindObjectsOfType<SinglePayItemUI>().Where(r => r.gameObject.activeSelf).OrderBy(r => r.index_).ToArray();
        Assert.Equal(new[] { 1, 2, 3 }, rows.Select(r => r.index_));
        Assert.Equal("单笔充值300元宝", rows[0].Amount_.text);
        // An unused award slot has an empty count label and a disabled icon, as the third slot of
        // the first tier shows.
        Assert.Equal(new[] { "3", "10", "" }, rows[0].countLabels.Take(3).Select(l => l.text));
        Assert.False(rows[0].Icons[2].enabled);
        Assert.True(rows[0].Btn_Get.isEnabled);
        Assert.False(rows[1].Btn_Get.isEnabled);

        // OnIconClick gets the second icon's tip object as its argument and opens ItemTipUI.
        Game.Send(rows[0], "OnIconClick", rows[0].Tips[1]);
        Assert.True(UnityEngine.Object.FindObjectOfType<ItemTipUI>().gameObject.activeInHierarchy);

        Game.Push(FullBag);
        // OnGetAward is called directly. With the full bag it only prompts; once the bag has room
        // it sends a single SinglePayMsg.
        rows[0].OnGetAward();
        Assert.Equal(Game.Text(ErrorCodes.COMMON_NOT_ENOUGH_BAG_SPACE), Game.Prompt);
        Game.Push("{'id':'Bag','capacity':30,'items':[],'equips':[]}");
        rows[0].OnGetAward();
        // The list is redrawn into the same row objects. After the claim the third row is hidden
        // and the first row holds index_ 2.
        Game.Until(() => !rows[2].gameObject.activeSelf);
        Assert.Equal("2", Game.Field(Game.Sent("SinglePayMsg").Single(), "index"));
        Assert.Equal(2, rows[0].index_);
        Game.NoErrors();
    }

    [Fact]
    public void AccumulatedPayShowsTheTiersAndClaimsOne()
    {
        Game.Start();
        ConsumeIngotUI.OpenUI();
        ConsumeIngotUI ui = UnityEngine.Object.FindObjectOfType<ConsumeIngotUI>();
        Game.Pump(50);
        ConsumeIngotItem[] rows = ui.RewardItemContainer.GetComponentsInChildren<ConsumeIngotItem>();
        Assert.Equal(new[] { "累计充值500元宝", "累计充值1000元宝" }, rows.Select(r => r.awardDesc.text));
        Assert.True(rows[0].canReceiveObj.activeSelf);
        Assert.False(rows[1].canReceiveObj.activeSelf || rows[1].receivedObj.activeSelf);
        // The time label must match the TimeString of activity reference 45.
        Assert.Equal(Global.activity_mgr.GetReference(45).TimeString, ui.TimeLabel.text);

        // Claiming the first tier sends ReqConsumeIngotAward with index 1. The rebuilt list has
        // one row, and the old rows[0] object now shows the 1000 tier, so the row objects are
        // reused.
        rows[0].OnRcvGift();
        Game.Until(() => ui.RewardItemContainer.GetComponentsInChildren<ConsumeIngotItem>().Length == 1);
        Assert.Equal("1", Game.Field(Game.Sent("ReqConsumeIngotAward").Single(), "index"));
        Assert.Equal("累计充值1000元宝", rows[0].awardDesc.text);
        Game.NoErrors();
    }

    [Fact]
    public void PayBackRowsBecomeClaimableAsTheTotalGrows()
    {
        Game.Start();
        TLPayBackAmountUI.ShowTLPayBackAmountRecharge();
        TLPayBackAmountListItem[] rows = UnityEngine.Object.FindObjectsOfType<TLPayBackAmountListItem>().Where(r => r.gameObject.activeSelf).ToArray();
        Assert.Equal(new[] { "累计充值500元宝", "累计充值1000元宝" }, rows.Select(r => r.labelValue.text));
        // btn1_up marks a claimable row and btn1_unable a row the total does not reach yet.
        // OnGetAward on the second row leaves it in place, while on the first it hides the row and
        // sends TlPayBackMsg with index 1.
        Assert.Equal(new[] { "btn1_up", "btn1_unable" }, rows.Select(r => r.spriteReward.spriteName));

        Game.Send(rows[1], "OnGetAward");
        Assert.True(rows[1].gameObject.activeSelf);
        Game.Send(rows[0], "OnGetAward");
        Assert.False(rows[0].gameObject.activeSelf);
        Game.Until(() => MainPlayer.Instance.TLPayBackAmountList.IsSet(2));
        Assert.Equal("1", Game.Field(Game.Sent("TlPayBackMsg").Single(), "index"));

        // A type 25 push of 1200 makes the 1000 row claimable and sets the accumulated label to
        // 1200.
        Game.Push("{'id':'Property','sn':1,'type':25,'value':1200}");
        Assert.Equal("btn1_up", rows[1].spriteReward.spriteName);
        Assert.Equal("1200", UnityEngine.Object.FindObjectOfType<TLPayBackAmountUI>().TLAccumulatePayBackLabel.text);
        Game.NoErrors();
    }

    [Fact]
    public void ItemExchangeShowsTheCountsAndExchanges()
    {
        Game.Start();
        ActivityUIOpener.GotoActivityByID(ActivityType.ACT_TIME_LIMIT_ITEM_EXCHANGE);
        LimitTimeExchangeItem ui = UnityEngine.Object.FindObjectOfType<LimitTimeExchangeItem>();
        LimitTimeExchangeItemListItem[] rows = ui.ListContainterObject.GetComponentsInChildren<LimitTimeExchangeItemListItem>();
        // Each count label shows needed/owned in NGUI color tags: green when the owned count
        // covers the need (12 owned for 5 needed) and red when short (5 owned for 10 needed).
        Assert.Equal(new[] { "5/[00FF00]12[-]", "10/[FF0000]5[-]" }, rows.Select(r => r.SourceItemCountLabel.text));
        Assert.Equal("5个" + Global.item_mgr.GetReference(1002).Name + "兑换1个" + Global.item_mgr.GetReference(1003).Name, rows[0].CaptionLabel.text);

        // The short row is refused with COMMON_NOT_ENOUGH_MATERIAL. Exchanging the first row
        // spends 5 of item 1002, so the redrawn label reads 7 (12 - 5), and one message names
        // destination 1003.
        Game.Send(rows[1], "OnExchangeBtnClick");
        Assert.Equal(Game.Text(ErrorCodes.COMMON_NOT_ENOUGH_MATERIAL), Game.Prompt);
        Game.Send(rows[0], "OnExchangeBtnClick");
        Game.Until(() => ui.ListContainterObject.GetComponentsInChildren<LimitTimeExchangeItemListItem>()[0].SourceItemCountLabel.text == "5/[00FF00]7[-]");
        Assert.Equal("1003", Game.Field(Game.Sent("TimitLimitItemExchangeMsg").Single(), "dest_item_id"));
        Assert.Single(Game.Sent("TimitLimitItemExchangeMsg"));
        Game.NoErrors();
    }

    [Fact]
    public void LuckyRedEnvelopeCountsDownGrabsAndLogsTheGrabs()
    {
        Game.Start();
        // With the server at 12:05 and one simulated second passed, the countdown starts with 0:0
        // and the grab button shows its active sprite.
        ServerClock(12 * 3600 + 300);
        LuckRedEnvelopeUI.OpenUI();
        LuckRedEnvelopeUI ui = UnityEngine.Object.FindObjectOfType<LuckRedEnvelopeUI>();
        Game.Until(() => ui.lblYuanBaoRemain.text == "剩余元宝：5000");
        Game.Seconds(1.1f);
        Assert.StartsWith("本轮剩余时间：0:0", ui.lblNextTime.text);
        Assert.Equal("btn5_chongzhiup", ui.spRcvBtn.spriteName);

        // Grabbing switches the button to its greyed sprite and its received label. Once a log
        // entry arrives and a second passes, the list holds one row showing the grabber's name and
        // 88 ingots.
        Game.Send(ui, "OnRcvRedEnvelope");
        Game.Until(() => ui.spRcvBtn.spriteName == "btn5_chongzhiuphui");
        Assert.Equal("已领取", ui.goBtnRcvLabel.text);
        Game.Until(() => MainPlayer.Instance.luckRedEnvelopeLogs.Any());
        Game.Seconds(1.1f);
        LuckRedEnvelopeItem row = ui.GetComponentsInChildren<LuckRedEnvelopeItem>().Single();
        Assert.Equal(new[] { "刘备", "抢到88元宝" }, new[] { row.lblName.text, row.lblDesc.text });

        // At 13:00 the label switches to the wait for the next round, which starts with 7:00:0,
        // that is, seven hours from 13:00.
        ServerClock(13 * 3600);
        Game.Seconds(1.1f);
        Assert.StartsWith("距下一轮开始：7:00:0", ui.lblNextTime.text);
        Game.NoErrors();
    }
}
