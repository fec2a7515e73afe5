/*
 * Tests the country war and melee screens against pushed server messages. Summary pushes a
 * WarSummary with camp1 fixed at 0, camp2 at 1, and the given state, result, cooldown, award flag
 * and end flag. Each test starts the game, opens a view or enters a mode, pushes messages, and
 * checks labels, sprites, enabled buttons and open windows, together with the requests recorded by
 * Game.Sent.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class WarTests
{
    static void Summary(int state, int result, int cd, bool award, bool end)
    {
        Game.Push("{'id':'WarSummary','summary':{'camp1':0,'camp2':1,'warState':" + state + ",'warResult':" + result + ",'cd':" + cd
            + ",'hasCountryWarAward':" + (award ? "true" : "false") + ",'is_end':" + (end ? "true" : "false") + "}}");
    }

    [Fact]
    public void WarStatusPageShowsTheCampsTheCountdownAndTheButtons()
    {
        Game.Start();
        Game.Seconds(11);
        CampBattleStateView view = Game.Load<CampBattleStateView>();
        // Loading the view must send exactly one RequestWarSummary, and the page is ready once a
        // summary exists and enter is enabled.
        Game.Until(() => MainPlayer.Instance.warSummary != null && view.enterBtn.isEnabled);
        Assert.Single(Game.Sent("RequestWarSummary"));
        Assert.Equal("guojia_shu", view.campBox1.wordSprite.spriteName);
        Assert.Equal("bg_pingpu_huang", view.campBox2.colorSprite.spriteName);
        // The starting summary yields a 30-minute end countdown.
        Assert.Equal("国战结束倒计时：00:30:00", view.warCDLabel.text);
        Assert.False(view.awardBtn.isEnabled);

        Summary(1, 0, 600, false, false);
        // State 1 with cd 600 counts down to the start from ten minutes. A tick may already have
        // passed, so 09:5x is also accepted.
        Assert.Matches("^国战开始倒计时：00:(10:00|09:5.)$", view.warCDLabel.text);
        Assert.False(view.enterBtn.isEnabled);
        // In state 3 with result 1 and is_end true, both camps are shown as a draw: camp1 turns
        // grey, the countdown hides and the award button enables.
        Summary(3, 1, 0, true, true);
        Assert.Equal("bg_pingpu_hui", view.campBox1.colorSprite.spriteName);
        Assert.True(view.campBox1.draw.activeSelf);
        Assert.False(view.warCDGObj.activeSelf);
        Assert.True(view.awardBtn.isEnabled);
        // Result 2 marks camp1 as the winner and camp2 as the loser.
        Summary(3, 2, 0, false, true);
        Assert.True(view.campBox1.win.activeSelf && view.campBox2.lose.activeSelf);
        // When the war is over but is_end is false, the label reads "settling" instead of a
        // countdown.
        Summary(3, 2, 0, false, false);
        Assert.Equal("国战结算中", view.warCDLabel.text);

        // The log panel is turned off first, so its later activeSelf shows that the button
        // reopened it.
        view.panelWarLog.gameObject.SetActive(false);
        Game.Send(view, "BtnBattleLogClick");
        Game.Send(view, "BtnBattleRuleClick");
        Game.Send(view, "BtnBattleRewardClick");
        Assert.True(view.panelWarLog.gameObject.activeSelf && view.panelWarRule.gameObject.activeSelf && view.panelWarAward.gameObject.activeSelf);
        Game.Send(view, "BtnBattleEnterClick");
        Game.Until(() => World.IsCountryWar());
        Game.NoErrors();
    }

    [Fact]
    public void WarOverlayShowsTheCrystalsOpensTheResultAndTheShop()
    {
        Game.Start();
        MainPlayer.Instance.RequestEnterWar();
        Game.Until(() => World.IsCountryWar() && MainPlayer.Instance.my_crystal_info != null);
        MainFaceCountryWar overlay = MianFaceUI.instance_.mainFaceCountryWar;
        Assert.True(overlay.gameObject.activeInHierarchy);
        Game.Pump(50);
        // The initial crystal data fills the bars to 0.8 and 0.5. The pushed enemy value of 1000
        // out of 10000 then gives 0.1.
        Assert.Equal(0.8f, overlay.hpBarMy.sliderValue);
        Assert.Equal(0.5f, overlay.hpBarEnemy.sliderValue);
        Assert.Equal("我的积分：120", overlay.scoreLabel.text);
        Game.Push("{'id':'CrystalHP','my':{'cur_hp':6000,'total_hp':10000},'enemy':{'cur_hp':1000,'total_hp':10000},'score':180}");
        Assert.Equal(0.1f, overlay.hpBarEnemy.sliderValue);

        // In war mode the shop uses the shangcheng title and two goods. Buying the second one
        // sends index 1 and starts the shop cooldown.
        Game.Send(overlay, "OpenWarShop");
        CountryWarShopUI shop = Object.FindObjectOfType<CountryWarShopUI>();
        Game.Pump(50);
        CountryWarShopItem[] goods = shop.gridPage.GetComponentsInChildren<CountryWarShopItem>();
        Assert.Equal(new[] { "金疮药", "强化石" }, goods.Select(g => g.nameLabel.text));
        Assert.Equal("title_shangcheng", shop.spTitle.spriteName);
        Assert.False(shop.countryWarShopCD.gameObject.activeSelf);
        Game.Send(goods[1], "OnBuy");
        Game.Until(() => shop.countryWarShopCD.gameObject.activeSelf);
        Assert.Equal("1", Game.Field(Game.Sent("BuyCountryWarShopItem").Single(), "index"));

        // The end message must open the war result window.
        Game.Push("{'id':'CountryWarEnd'}");
        Assert.True(WindowControl.CheckWindowShow((int)WindowControl.Win_ID.CountryWarResult));
        Game.NoErrors();
    }

    /// <summary>
    /// The page shows the previous winner camp and player. Claiming the award sets base property 74
    /// to 1 and disables the button, and Fight enters the melee.
    /// </summary>
    [Fact]
    public void MeleeEntryPageShowsTheLastWinnerAndClaimsTheAward()
    {
        Game.Start();
        CountryMeleeOptionFace page = Game.Load<CountryMeleeOptionFace>();
        Game.Until(() => page.btnFight.isEnabled);
        Assert.Equal("[ffff00]魏[-]", page.lblFirstCamp.text);
        Assert.Equal("曹操", page.lblFirstPlayer.text);
        Assert.Equal("icon_flag_1", page.spCamp.spriteName);
        Assert.True(page.btnAward.isEnabled);

        page.OnLog();
        Assert.True(WindowControl.CheckWindowShow((int)WindowControl.Win_ID.CountryMeleeLogUI));
        page.OnRule();
        Assert.True(WindowControl.CheckWindowShow((int)WindowControl.Win_ID.CountryMeleeRuleUI));
        page.OnAward();
        Game.Until(() => !page.btnAward.isEnabled);
        Assert.Equal(1, MainPlayer.Instance.GetBaseProperty(74));
        page.OnFight();
        Game.Until(() => World.IsCountryMelee());
        // A summary with no winner and is_open false must hide the camp flag and disable Fight.
        Game.Push("{'id':'MeleeSummary','summary':{'winCamp':-1,'firstPlayer':'','firstPlayerCamp':-1,'hasCountryMeleeAward':false,'is_open':false}}");
        Assert.False(page.spCamp.gameObject.activeSelf);
        Assert.False(page.btnFight.isEnabled);
        Game.NoErrors();
    }

    [Fact]
    public void MeleeHistoryReadsEachRoundsWinner()
    {
        Game.Start();
        CountryMeleeLogUI.OpenUI();
        CountryMeleeLogUI ui = Object.FindObjectOfType<CountryMeleeLogUI>();
        Game.Until(() => ui.GetComponentsInChildren<CountryMeleeLogItem>().Any(r => r.lblDesc.text.Length > 0));
        CountryMeleeLogItem[] rows = ui.GetComponentsInChildren<CountryMeleeLogItem>();
        // The history lists ten rounds, each described as a winning streak, a single winner or no
        // winner.
        Assert.Equal(10, rows.Length);
        string[] texts = rows.Select(r => r.lblDesc.text).ToArray();
        Assert.Contains("12-07 我国获得了胜利，已连胜2次", texts);
        Assert.Contains("11-30 魏国获得了胜利", texts);
        Assert.Contains("11-23 本次混战没有国家获胜", texts);
    }

    /// <summary>
    /// The east golem row lists each camp's share in order and takes the flag of camp 0. The
    /// unowned west golem shows its remaining 60%.
    /// </summary>
    [Fact]
    public void MeleeOccupationShowsTheScoresAndTheGolems()
    {
        Game.Start();
        CountryMeleeOccupyUI.OpenUI();
        CountryMeleeOccupyUI ui = Object.FindObjectOfType<CountryMeleeOccupyUI>();
        Game.Until(() => ui.lblScoreShu.text == "积分：300");
        Assert.Equal("积分：120", ui.lblScoreWu.text);
        CountryMeleeOccupyItem[] rows = Object.FindObjectsOfType<CountryMeleeOccupyItem>();
        CountryMeleeOccupyItem east = rows.Single(r => r.lblGolem.text == "东魔像");
        Assert.Equal("蜀 60% 魏 30% 吴 10% ", east.lblGotPoint.text);
        Assert.Equal("icon_flag_0", east.spCamp.spriteName);
        CountryMeleeOccupyItem west = rows.Single(r => r.lblGolem.text == "西魔像");
        Assert.Equal("无人占领", west.lblCampNo.text);
        Assert.Equal("60%", west.lblRaminPoint.text);
    }

    [Fact]
    public void MeleeOverlayFollowsTheRankAndTheResultOpensOnTheEnd()
    {
        Game.Start();
        MainPlayer.Instance.ReqCountryMeleeEnter();
        Game.Until(() => World.IsCountryMelee());
        MainFaceCountryMelee overlay = MianFaceUI.instance_.mainFaceCountryMelee;
        Assert.True(overlay.gameObject.activeInHierarchy);
        // Rank 0 means the player is unranked, which the end screen later shows as 未上榜.
        Game.Push("{'id':'MeleeMyRank','rank':{'score':88,'rank':0}}");
        Assert.Equal("我的积分：88", overlay.scoreLabel.text);
        Game.Send(overlay, "OpenWarShop");
        CountryWarShopUI shop = Object.FindObjectOfType<CountryWarShopUI>();
        Game.Pump(50);
        // In melee mode the shop uses the yaodian title and three goods.
        Assert.Equal("title_yaodian", shop.spTitle.spriteName);
        Assert.Equal(3, shop.gridPage.GetComponentsInChildren<CountryWarShopItem>().Length);

        Game.Push("{'id':'MeleeEndInfo','info':{'shuScore':300,'weiScore':200,'wuScore':100,'shuFirst':'刘备','weiFirst':'曹操','wuFirst':'孙权','exp':25000,'honour':50,'money':9000,'reput':30,'winCamp':0}}");
        CountryMeleeEndUI end = CountryMeleeEndUI.instance;
        Assert.True(end.gameObject.activeInHierarchy);
        Assert.Equal("刘备", end.lblShuFirst.text);
        // An exp of 25000 is shown in units of ten thousand, rounded down to "2W", while money
        // 9000 is shown as is.
        Assert.Equal("2W", end.lblExp.text);
        Assert.Equal("9000", end.lblMoney.text);
        Assert.Equal("88", end.lblMyScore.text);
        Assert.Equal("未上榜", end.lblMyRank.text);
        Assert.Equal("元宝袋", Global.item_mgr.GetReference(1005).Name);
        Assert.Equal("2", end.exAwardCountry[0].countLabel.text);
        // winCamp 0 reveals the Shu winner texture and leaves Wei's hidden.
        Game.Until(() => end.texWinShu.gameObject.activeSelf);
        Assert.False(end.texWinWei.gameObject.activeSelf);
        Game.NoErrors();
    }

    [Fact]
    public void MeleeReviveDialogWaitsForItsCooldownAndRevivesInTownAtTheEnd()
    {
        Game.Start();
        MainPlayer.Instance.ReqCountryMeleeEnter();
        Game.Until(() => World.IsCountryMelee());
        // A 10-second relive cooldown pushed before the death makes the dialog show a countdown
        // and keep its relive button disabled.
        Game.Push("{'id':'MeleeReliveCD','cd':10}");
        Game.Push("{'id':'Dead','sn':1,'dead':true,'town':false}");
        ReliveDialogImmediate dialog = Object.FindObjectOfType<ReliveDialogImmediate>();
        Assert.NotNull(dialog);
        Assert.Equal("20", dialog.lblYuanBaoCost.text);
        Game.Seconds(1.1f);
        Assert.Matches("^剩余[0-9]秒$", dialog.lblYuanBaoCD.text);
        Assert.False(dialog.btnRelive.isEnabled);
        // Clicking before the cooldown ends must send no relive request.
        Game.Send(dialog, "OnRelive");
        Game.Pump();
        Assert.Empty(Game.Sent("ReqCountryMeleeRelive"));
        Game.Seconds(10);
        Assert.True(dialog.btnRelive.isEnabled);
        // Property 7 is set to 5, below the cost of 20, so relive is refused. Raising it to 200
        // lets the request go out and close the dialog.
        Game.Push("{'id':'Property','sn':1,'type':7,'value':5}");
        Game.Send(dialog, "OnRelive");
        Assert.Equal("元宝不足", Game.Prompt);
        Game.Push("{'id':'Property','sn':1,'type':7,'value':200}");
        Game.Send(dialog, "OnRelive");
        Game.Until(() => !dialog.gameObject.activeSelf);
        Assert.Single(Game.Sent("ReqCountryMeleeRelive"));

        // On a second death with no action, the dialog must close within 16 s and send
        // ReliveOnTown.
        Game.Push("{'id':'Dead','sn':1,'dead':true,'town':false}");
        Assert.True(dialog.gameObject.activeSelf);
        Game.Seconds(16);
        Game.Until(() => !dialog.gameObject.activeSelf);
        Assert.NotEmpty(Game.Sent("ReliveOnTown"));
        Game.NoErrors();
    }
}
