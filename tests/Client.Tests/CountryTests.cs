/*
 * Tests of the country pages: election cards and votes, the officer page and rank rules, the
 * official list, king powers, war declaration, the gift and name panels, and the camp choice. Each
 * test calls Game.Start, then opens a window, mostly with Game.Load, and drives it through
 * Game.Send or its fields. It checks labels, prompts and the requests captured by Game.Sent, and
 * Game.Field reads one field of a captured request. SetProperty changes the player's level, king
 * position or camp in the middle of a test.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class CountryTests
{
    /// <summary>
    /// The value is joined into the message as a bare number, so callers pass ints, CampType.BORN
    /// among them.
    /// </summary>
    static void SetProperty(PropertyDefine.TYPE type, int value)
    {
        Game.Push("{'id':'Property','sn':1,'type':" + (int)type + ",'value':" + value + "}");
    }

    [Fact]
    public void ElectionPageFillsTheCardsAndThanksForAScore()
    {
        Game.Start();
        ElectionUI election = Game.Load<ElectionUI>();
        // The cards fill only after the single candidate-list request is answered. With three
        // names, the fourth card stays empty.
        Game.Until(() => election.candList[0].nameLabel.text == "曹操");
        Assert.Single(Game.Sent("RequestCandidateList"));
        Assert.Equal("孙权", election.candList[1].nameLabel.text);
        Assert.Equal(string.Empty, election.candList[3].nameLabel.text);
        Assert.Equal("每天可免费投票一次", election.bottomTip0.text);
        // The first card starts selected and is the only one with its border shown. A click moves
        // both the selection and the border.
        Assert.Same(election.candList[0], CandidateItem.SelectedCandidate);
        Assert.True(election.candList[0].border.gameObject.activeSelf);

        Game.Send(election.candList[2], "OnClick");
        Assert.Same(election.candList[2], CandidateItem.SelectedCandidate);
        Assert.False(election.candList[0].border.gameObject.activeSelf);

        // An update for sn 1003 changes the third card, so that card holds that candidate. The
        // charm text and the speech line follow the update.
        Game.Push("{'id':'UpdateCandidate','sn':1003,'score':12}");
        Assert.Equal(Game.Text(ErrorCodes.COUNTRY_CHARM, 12), election.candList[2].charmLabel.text);
        Assert.StartsWith("关羽：", election.sayLabel.text);
        Game.NoErrors();
    }

    [Fact]
    public void ListRefreshKeepsTheFirstCardSelectedAndHighlighted()
    {
        Game.Start();
        ElectionUI election = Game.Load<ElectionUI>();
        Game.Until(() => CandidateItem.SelectedCandidate == election.candList[0]);
        MainPlayer.Instance.RequestCandidateList();
        // After a refresh the first card keeps both the selection and the border.
        Game.Pump();
        Assert.Same(election.candList[0], CandidateItem.SelectedCandidate);
        Assert.True(election.candList[0].border.gameObject.activeSelf);
    }

    [Fact]
    public void FreeVoteChecksTheLevelAndTheAnswerTurnsTheButtonOff()
    {
        Game.Start();
        ElectionUI election = Game.Load<ElectionUI>();
        Game.Until(() => election.genVoteButton.isEnabled);
        // Below level 30 the free vote is refused with a prompt and no RequestVote goes out.
        SetProperty(PropertyDefine.TYPE.LEVEL, 20);
        Game.Send(election, "GeneralVote");
        Assert.Equal("30级才能投票", Game.Prompt);
        Game.Pump();
        Assert.Empty(Game.Sent("RequestVote"));

        SetProperty(PropertyDefine.TYPE.LEVEL, 35);
        Game.Send(election, "GeneralVote");
        // At level 35 the vote sends index 0 for sn 1001, the first card, and the answer raises
        // that candidate's score to 21. Only the free button turns off; the gold button stays
        // enabled.
        Game.Until(() => !election.genVoteButton.isEnabled);
        Assert.Contains("\"index\":0,\"sn\":1001", Game.Sent("RequestVote").Single());
        Assert.Equal(21, MainPlayer.Instance.GetCandidateBySN(1001).score);
        Assert.True(election.goldVoteButton.isEnabled);
    }

    [Fact]
    public void PaidVoteAsksToRechargeWithoutGoldAndOtherwiseVotesTheTier()
    {
        Game.Start();
        ElectionUI election = Game.Load<ElectionUI>();
        PanelVote vote = Game.Load<PanelVote>();
        // The test links the vote panel to the election page itself.
        vote.electionUI = election;
        Assert.Equal("10元宝投5票", vote.labels[0].text);
        Assert.Equal("500元宝投350票", vote.labels[3].text);

        // Without enough gold the panel stays open, a recharge box appears and nothing is sent.
        Game.Send(vote, "VoteClick4");
        Assert.True(vote.gameObject.activeSelf);
        Assert.Equal("元宝不足，是否前往充值？", Game.Box.textLabel.text);
        Assert.Empty(Game.Sent("RequestVote"));

        // The affordable tier closes the panel and sends its own number as the index: VoteClick2
        // sends index 2.
        Game.Send(vote, "VoteClick2");
        Assert.False(vote.gameObject.activeSelf);
        Game.Pump();
        Assert.Contains("\"index\":2", Game.Sent("RequestVote").Single());
    }

    [Fact]
    public void OfficerPageShowsTheOfficeAndClaimsTheDailyAward()
    {
        Game.Start();
        OfficerUI officer = Game.Load<OfficerUI>();
        // Office items are shown only for slots that have a reward: slot 1 shows a count of 2 and
        // slot 2 is hidden.
        Assert.Equal("我的声望：250", officer.prestigeLabel.text);
        Assert.Equal("我的官职：丞相", officer.officerLabel.text);
        Assert.True(officer.itemList[1].gameObject.activeSelf);
        Assert.Equal("2", officer.itemList[1].item.countLabel.text);
        Assert.False(officer.itemList[2].gameObject.activeSelf);
        Assert.True(officer.awardButton.isEnabled);
        Assert.True(officer.giftButton.gameObject.activeSelf);

        Game.Send(officer, "OfficialAwardClick");
        // Claiming turns the award button off once the answer comes back. The gift click sends a
        // single GetKingGift.
        Game.Until(() => !officer.awardButton.isEnabled);
        Game.Send(officer, "GetKingGiftClick");
        Game.Pump();
        Assert.Single(Game.Sent("GetKingGift"));

        SetProperty(PropertyDefine.TYPE.COUNTRY_POSITION_KING, 1);
        // The page is turned off and on again after the king position is set, because the refresh
        // that hides the gift button and shows the new office happens when it is shown.
        officer.gameObject.SetActive(false);
        officer.gameObject.SetActive(true);
        Assert.False(officer.giftButton.gameObject.activeSelf);
        Assert.Equal("我的官职：国王", officer.officerLabel.text);
    }

    [Fact]
    public void PrestigeRankingWindowAndItsRules()
    {
        Game.Start();
        OfficerUI officer = Game.Load<OfficerUI>();
        Game.Send(officer, "PrestigeRankClick");
        Assert.True(WindowControl.CheckWindowShow((int)WindowControl.Win_ID.PrestigeRankUI));
        officer.rulePanel.gameObject.SetActive(false);
        Game.Send(officer, "OpenRankRulePanel");
        // The rule text is checked only after frames are pumped.
        Game.Pump(50);
        Assert.StartsWith("声望每周一零点结算", officer.rulePanel.contentLabel.text);
        Game.Send(officer.rulePanel, "Close");
        Assert.False(officer.rulePanel.gameObject.activeSelf);
    }

    [Fact]
    public void OfficialListPutsTheKingInTheHeaderAndThePlayerInRed()
    {
        Game.Start();
        OfficialList list = Game.Load<OfficialList>();
        // The king goes in the header with his head texture. The other officials are sorted before
        // comparing, so row order does not matter.
        Game.Until(() => list.kingNameLabel.text == "曹操");
        Game.Until(() => list.kingHeadTex.gameObject.activeSelf);
        OfficialListItem[] rows = list.GetComponentsInChildren<OfficialListItem>();
        Assert.Equal(new[] { "（关羽）", "（刘备）" }, rows.Select(r => r.nameLabel.text).OrderBy(n => n));
        // The player's own row gets this exact red, and any other row gets a different colour.
        Color own = rows.Single(r => r.nameLabel.text == "（刘备）").nameLabel.color;
        Assert.Equal(new Color(1f, 0f, 0.14509805f), own);
        Assert.NotEqual(own, rows.Single(r => r.nameLabel.text == "（关羽）").nameLabel.color);

        // After 11 seconds the first re-show sends one new request, and a second re-show right
        // after it adds none, leaving 2 in total. Another 11 seconds lets the next re-show send
        // the third.
        Game.Seconds(11);
        list.gameObject.SetActive(false);
        list.gameObject.SetActive(true);
        list.gameObject.SetActive(false);
        list.gameObject.SetActive(true);
        Game.Pump();
        Assert.Equal(2, Game.Sent("RequestOfficialList").Count);
        Game.Seconds(11);
        list.gameObject.SetActive(false);
        list.gameObject.SetActive(true);
        Game.Pump();
        Assert.Equal(3, Game.Sent("RequestOfficialList").Count);
    }

    /// <summary>The host's part of the king's page, which is not in the code: it loads the dialog and sends it the power's number.</summary>
    static PanelKingSpecialDialog Choose(KingSpecialEnum power)
    {
        PanelKingSpecialDialog dialog = Game.Load<PanelKingSpecialDialog>();
        Game.Send(dialog, "Show", (int)power);
        return dialog;
    }

    [Fact]
    public void KingPowersCheckTheKingTheUsesAndTheName()
    {
        Game.Start();
        // A non-king is refused before the dialog does anything.
        MianFaceUI.instance_.gameObject.SetActive(true);
        Choose(KingSpecialEnum.PublishTask);
        Assert.Equal("只有国王才能使用特权", Game.Prompt);

        SetProperty(PropertyDefine.TYPE.COUNTRY_POSITION_KING, 1);
        Game.Send(Choose(KingSpecialEnum.SendGift), "SureClick");
        // After one gift the dialog shows 0 of 1 uses left, and a second SureClick is refused with
        // a prompt.
        Game.Until(() => MainPlayer.Instance.GetCountryEnterCount(ActivityEnterNumType.KING_SEND_GIFT) == 1);
        PanelKingSpecialDialog dialog = Game.Load<PanelKingSpecialDialog>();
        Assert.Equal("今日剩余次数：0/1", dialog.content2Label.text);
        Game.Send(dialog, "SureClick");
        Assert.Equal("今日发放礼包次数已用完", Game.Prompt);

        Game.Send(Choose(KingSpecialEnum.PublishTask), "SureClick");
        Game.Send(Choose(KingSpecialEnum.KingApprid), "SureClick");
        Game.Send(Choose(KingSpecialEnum.BorderAlert), "SureClick");
        // Forbid-speak with no name entered prompts for one and switches the dialog to its input
        // style. The dialog is loaded again to read that state.
        Game.Send(Choose(KingSpecialEnum.ForbidSpeak), "SureClick");
        Assert.Equal("请输入玩家名字", Game.Prompt);
        dialog = Game.Load<PanelKingSpecialDialog>();
        Assert.True(dialog.style2.activeSelf && !dialog.style1.activeSelf);
        Assert.Equal("请输入玩家名字", dialog.input.defaultText);
        dialog.input.text = "曹操";
        Game.Send(dialog, "SureClick");
        Game.Pump();
        // Gift and task requests are checked only as a sum of 2. The border alert goes out as
        // CountryDeclareWar with camp "0" and a message that carries the colour-coded camp name.
        // The chat ban sends sn "-1" together with the typed name.
        Assert.Equal(2, Game.Sent("KingSendGift").Count + Game.Sent("CountryPublishTask").Count);
        Assert.Single(Game.Sent("RequestKingChangeAttired"));
        string alert = Game.Sent("CountryDeclareWar").Single();
        Assert.Equal("0", Game.Field(alert, "camp"));
        Assert.Equal("[00ff00]蜀[-]国王发布了边境警报，请国民守卫边境！", Game.Field(alert, "msg"));
        string ban = Game.Sent("CountryDisableChat").Single();
        Assert.Equal("-1", Game.Field(ban, "sn"));
        Assert.Equal("曹操", Game.Field(ban, "name"));
        Game.NoErrors();
    }

    [Fact]
    public void DeclareWarOnOneOfTheOtherCamps()
    {
        Game.Start();
        PanelDeclareWar panel = Game.Load<PanelDeclareWar>();
        // The two buttons name the other camps in their colour markup. Choosing the second closes
        // the panel and declares war on camp 2.
        Assert.Equal("[ffff00]魏[-]", panel.camp1Label.text);
        Assert.Equal("[ff0000]吴[-]", panel.camp2Label.text);
        Game.Send(panel, "Camp2Click");
        Assert.False(panel.gameObject.activeSelf);
        Game.Pump();
        Assert.Contains("\"camp\":2", Game.Sent("CountryDeclareWar").Single());
    }

    [Fact]
    public void KingGiftPanelAndInputNamePanel()
    {
        Game.Start();
        PanelKingSendGift gift = Game.Load<PanelKingSendGift>();
        // The gift panel shows one use of one left, and the name panel hides on Hide and on Close.
        Assert.Equal("国王特权", gift.titleLabel.text);
        Assert.Equal("今日剩余次数：1/1", gift.content2Label.text);
        PanelInputName input = Game.Load<PanelInputName>();
        input.Hide();
        Assert.False(input.gameObject.activeSelf);
        input.Show();
        Game.Send(input, "Close");
        Assert.False(input.gameObject.activeSelf);
    }

    [Fact]
    public void ChooseCampSendsTheChoiceOnlyForAPlayerOutsideTheCamps()
    {
        Game.Start();
        SelectCampUI.OpenSelectCampUI();
        SelectCampUI ui = SelectCampUI.instance_;
        // A player who is already in a camp is refused with a prompt.
        Assert.Equal("100", ui.MoneyLabel.text);
        Game.Send(ui, "JoinCamp", ui.camps[2].gameObject);
        Assert.Equal("你已加入阵营，不能再选择其他阵营", Game.Prompt);

        // Only after the camp is set to BORN does the choice go through. camps[2] sends camp 1 and
        // the player becomes camp 1, so list position and camp number differ.
        SetProperty(PropertyDefine.TYPE.CAMP, CampType.BORN);
        SelectCampUI.OpenSelectCampUI();
        Game.Send(ui, "JoinCamp", ui.camps[2].gameObject);
        Game.Until(() => MainPlayer.Instance.Camp == 1);
        Assert.Contains("\"camp\":1", Game.Sent("ChooseCamp").Single());
        Assert.Equal("你加入了魏国", Game.Prompt);
        Game.NoErrors();
    }
}
