using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class MainFaceTests
{
    static MianFaceUI Face { get { return MianFaceUI.instance_; } }

    static void Property(int sn, int type, int value)
    {
        Game.Push("{'id':'Property','sn':" + sn + ",'type':" + type + ",'value':" + value + "}");
    }

    static string Banner { get { return UnityEngine.Object.FindObjectOfType<GameMessgeUI>().gamePromptLabel.text; } }

    static void Enter(int map, bool cross = false)
    {
        Game.Push("{'id':'EnterMap','map':" + map + (cross ? ",'cross':true" : "") + "}");
        Game.Until(() => World.currentMapRefid == map);
        Game.Pump(50);
    }

    static RoleObject Appear(int sn, int role, string kind)
    {
        Game.Push("{'id':'RoleAppear','sn':" + sn + ",'name':'r" + sn + "','role':" + role + ",'kind':'" + kind + "','dead':false,'hp':100,'maxhp':100}");
        return World.GetRoleObject(sn);
    }

    static int Subscribers(string name)
    {
        Delegate d = (Delegate)typeof(ActivityData).GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
        return d == null ? 0 : d.GetInvocationList().Length;
    }

    [Fact]
    public void ScreenShowsHidesKeepsTheJoystickAndIsMadeAgainWithoutOldListeners()
    {
        Game.Start();
        MianFaceUI first = Face;
        Assert.Equal(XYTime.StandardTimeString(XYTime.ServerTime, "HH:mm"), first.SeverTime_.text);
        MianFaceUI.Close();
        Assert.False(MianFaceUI.IsShow() || first.joyStick2.activeSelf);
        MianFaceUI.Show();
        Assert.True(MianFaceUI.IsShow() && first.joyStick2.activeSelf);
        RechargeView.OpenRechargeView();
        Game.Pump(50);
        Assert.True(first.fullscreenUI.activeSelf);
        MianFaceUI.SetHideParentActive(false);
        Assert.False(first.HideParent.activeSelf);

        UnityEngine.Object.Destroy(first.gameObject);
        Game.Pump(50);
        MianFaceUI.CreateMianFace();
        Assert.NotSame(first, Face);
        Assert.Equal(1, Subscribers("OnWorldBoss"));
        Assert.Equal(1, Subscribers("OnWorldBossRank"));
        Game.Push("{'id':'WorldBossRank'}");
        Assert.NotNull(UnityEngine.Object.FindObjectOfType<WorldBossRankListUI>());
        Game.NoErrors();
    }

    [Fact]
    public void PlayerFramePromptsThePropertyChangesAndTheVipNotices()
    {
        Game.Start();
        Assert.Equal(new[] { "刘备", "35", "200", "800/1000" }, new[] { Face.MpName, Face.MpLevel, Face.MpMoney, Face.Hp }.Select(l => l.text));
        Assert.Equal("icon_camp_0", Face.MpCamp.spriteName);
        Assert.Equal(0.8f, Face.MpBlood.transform.localScale.x, 3);

        Property(1, 1, 36);
        Assert.Equal(Game.Text(ErrorCodes.COMMON_PLAYER_LEVEL_UPGRADE), Game.Prompt);
        Assert.Equal("36", Face.MpLevel.text);
        Property(1, 8, 5);
        Assert.Equal("5", Face.addHpCount.text);
        Assert.Equal(Game.Text(ErrorCodes.HP_BOTTLE_ADD_NUM, 2), Banner);
        Property(1, 6, 5100);
        Assert.Equal(Game.Text(ErrorCodes.COMMON_MONEY) + "+100", Banner);
        Property(1, 9, 150);
        Assert.Equal(Game.Text(ErrorCodes.SYSTEM_GET_HONOR, 50), Chat.Instance.Messages.Last());
        Property(1, 11, 7);
        Assert.Equal(Game.Text(ErrorCodes.SYSTEM_USE_MILITARY_ORDER, 3), Chat.Instance.Messages.Last());
        Property(1, 4, 2);
        Assert.Equal(Game.Text(ErrorCodes.CAMP_JOIN_CAMP_TEXT, CampType.GetCampName(2)), Game.Prompt);
        Assert.Equal("icon_camp_2", Face.MpCamp.spriteName);
        Property(1, 2, 150);
        Assert.Equal("150/1000", Face.Hp.text);
        Assert.True(Face.LowHpPrompt.gameObject.activeSelf);
        Property(1, 12, 3500);
        Assert.Equal("3500 +500", UnityEngine.Object.FindObjectOfType<GameMessgeUI>().fightValueLabel.text);

        Game.Push("{'id':'VipExpire','seconds':3600}");
        Property(1, 13, 2);
        Assert.Equal(Game.Text(ErrorCodes.VIP_VERGE_TIME_PROMPT, GlobalFun.formatTime1(3600, 0)), Game.Box.textLabel.text);
        Game.Send(Game.Box, "OnSecondClick");
        Assert.False(WindowControl.CheckWindowShow((int)WindowControl.Win_ID.VipUI));
        Property(1, 13, 3);
        Game.Send(Game.Box, "OnFirstClick");
        Assert.True(WindowControl.CheckWindowShow((int)WindowControl.Win_ID.VipUI));

        Game.Push("{'id':'VipCardUse','name':'月卡'}");
        Assert.Equal(Game.Text(ErrorCodes.VIP_ITEM_USE_SUCC, "月卡"), Game.Box.textLabel.text);
        Game.Send(Game.Box, "OnFirstClick");
        Assert.True(WindowControl.CheckWindowShow((int)WindowControl.Win_ID.VipRightUI));
        Game.NoErrors();
    }

    [Fact]
    public void TargetFrameFollowsTheSelectedRoleAndItsMenuActsOnIt()
    {
        Game.Start();
        RoleObject other = Appear(700, 1, "player");
        Game.Send(other, "OnClick");
        Assert.True(Face.SelectTf.gameObject.activeSelf);
        Assert.Equal(new[] { "r700", "100/100" }, new[] { Face.selectname.text, Face.selecthp.text });
        Assert.Equal("xuetiao3", Face.selectblood.spriteName);
        Property(700, 2, 50);
        Assert.Equal("50/100", Face.selecthp.text);

        Face.ClickPlayerHead();
        Assert.True(Face.TargetOperateGrid.gameObject.activeSelf);
        Assert.False(Face.GroupInviteButton.activeSelf);
        Face.ShowChatWindow();
        Assert.Equal("r700", UnityEngine.Object.FindObjectOfType<ChatUI>().privateTarget.text);
        Assert.False(Face.TargetOperateGrid.gameObject.activeSelf);
        Face.AddFriendHandler();
        Face.GroupInviteHandler();
        Face.ShowPlayerProperty();
        Game.Send(Face, "OnPVPRequest");
        Assert.Equal(Game.Text(ErrorCodes.PVP_REQUEST_SENDING), Game.Prompt);
        Game.Until(() => Game.Sent("PVPRequest").Count == 1);
        foreach (string id in new[] { "SendAddRelationMsg", "GroupInviteRequest", "QueryPlayer", "PVPRequest" })
            Assert.Equal("700", Game.Field(Game.Sent(id).Single(), "sn"));

        Game.Send(Appear(701, 301, "monster"), "OnClick");
        Assert.Equal("xuetiao4", Face.selectblood.spriteName);
        Assert.Equal(UIManager.GetUISprintname(Global.role_mgr.GetReference(301).Icon), Face.selecthead.spriteName);
        Game.Send(Appear(702, 302, "monster"), "OnClick");
        Assert.False(Face.SelectTf.gameObject.activeSelf);

        Enter(2);
        Game.Send(Appear(703, 1, "player"), "OnClick");
        Game.Send(Face, "OnPVPRequest");
        Assert.Equal(Game.Text(ErrorCodes.PVP_RULE), Game.Prompt);
        Enter(57, true);
        Game.Send(Face, "OnPVPRequest");
        Assert.Equal(Game.Text(ErrorCodes.COMMON_CROSS_OPERATE_DENY), Game.Prompt);
        Enter(1);
        Game.NoErrors();
    }

    [Fact]
    public void HpBottleIsUsedWaitsForItsCooldownAndIsUsedByItselfWhenLow()
    {
        Game.Start();
        Assert.False(Face.AddHpBtn.activeInHierarchy);
        Enter(2);
        Assert.True(Face.AddHpBtn.activeInHierarchy);
        Game.Send(Face, "AddHpBtnClick");
        Game.Until(() => Face.Blood_CD.fillAmount > 0.5f);
        Assert.Equal("2", Face.addHpCount.text);
        Assert.Matches("^1[01]$", Face.Blood_CD_time.text);
        Game.Send(Face, "AddHpBtnClick");
        Game.Pump();
        Assert.Single(Game.Sent("UseHpBottle"));

        Face.onHandleButtonAutoFight();
        Game.Until(() => MainPlayer.Instance.IsAutoFighting);
        Game.Seconds(10.5f);
        Property(1, 2, 100);
        Game.Until(() => Game.Sent("UseHpBottle").Count == 2);
        Game.Until(() => MainPlayer.Instance.Hp == 1000);
        Property(1, 2, 120);
        Game.Until(() => Game.Sent("UseHpBottle").Count == 3);
        Game.Pump();
        Assert.Equal(3, Game.Sent("UseHpBottle").Count);

        Property(1, 8, 0);
        Assert.Equal("+", Face.addHpCount.text);
        Game.Send(Face, "AddHpBtnClick");
        Assert.NotNull(UnityEngine.Object.FindObjectOfType<bloodBottle>());
        Game.NoErrors();
    }

    static string[] Texts(UILabel[] labels) { return labels.Select(l => l.text).ToArray(); }

    [Fact]
    public void QuestTrackerFollowsTheQuestPushesAndWalksToTheQuest()
    {
        Game.Start();
        Assert.Equal(new[] { "[主线]初入江湖", "[支线]商人的委托(完成)", "[主线]讨伐山贼" }, Texts(Face.questTypes));
        Assert.Equal(new[] { "与汉献帝对话", "找商人提交任务", "[ffffaf]【当前可接】" }, Texts(Face.quests));
        Assert.Equal(185f, Face.questBK_.localScale.y);

        Game.Push("{'id':'QuestAccept','quest':{'id':3,'completed':false,'desc':'击败山贼0/10','TraceIndex':0}}");
        Assert.Equal(new[] { "[主线]讨伐山贼", "[主线]初入江湖", "[支线]商人的委托(完成)" }, Texts(Face.questTypes));
        Assert.Equal("击败山贼0/10", Face.quests[0].text);
        Game.Until(() => Game.Sent("RequestQuestTrace").Any(r => Game.Field(r, "quest") == "3"));
        Game.Push("{'id':'QuestStatus','quest':{'id':1,'completed':true,'desc':'','TraceIndex':0}}");
        Assert.Equal(new[] { "[主线]初入江湖(完成)", "找汉献帝提交任务" }, new[] { Face.questTypes[0].text, Face.quests[0].text });
        Game.Push("{'id':'QuestSubmit','quest':2}");
        Assert.Equal(new[] { true, true, false }, Face.QuestCbs.Select(c => c.gameObject.activeSelf));
        Assert.Equal(130f, Face.questBK_.localScale.y);

        Game.Send(Face, "QuestClick", Face.QuestCbs[1].gameObject);
        Game.Until(() => Game.Sent("MoveToNpc").Count == 1);
        Assert.Equal("100", Game.Field(Game.Sent("MoveToNpc")[0], "npc"));

        Game.Push("{'id':'Quests','current':[],'acceptable':[]}");
        Game.Push("{'id':'QuestSubmit','quest':1}");
        Game.Push("{'id':'QuestCancel','quest':3}");
        Assert.Equal(new[] { "[主线]讨伐山贼", "[ffffaf]【当前可接】" }, new[] { Face.questTypes[0].text, Face.quests[0].text });
        Game.Push("{'id':'Quests','current':[],'acceptable':[]}");
        Game.Push("{'id':'QuestSubmit','quest':3}");
        Assert.Equal(TEXT.TASKLIST_TITLE_TEXT, Face.quests[0].text);
        Assert.All(Face.QuestCbs, c => Assert.False(c.gameObject.activeSelf));
        Game.Send(Face, "QuestClick", Face.QuestCbs[0].gameObject);
        Assert.True(WindowControl.CheckWindowShow((int)WindowControl.Win_ID.TaskMianFaceUI));
        Assert.Equal(TaskMianFaceUI.TaskType.Missed, TaskMianFaceUI.CurrentTab);
        Enter(20);
        Assert.False(Face.taskcontrol.activeSelf);
        Game.NoErrors();
    }

    [Fact]
    public void TeamHeadsShowTheOtherMembersOutsideTownsAndBuffIconsTheBuffs()
    {
        Game.Start();
        const string team = "{'id':'Team','members':[{'Sn':1,'Name':'刘备','Level':35,'Occupation':0,'Hp':800,'MaxHp':1000},"
            + "{'Sn':2,'Name':'关羽','Level':33,'Occupation':1,'Hp':500,'MaxHp':1000}]}";
        Game.Push(team);
        Assert.False(Face.TeamMemberView.activeSelf);
        Enter(2);
        Game.Push(team);
        Assert.True(Face.TeamMemberView.activeSelf && Face.TeamMemberOne.gameObject.activeSelf && !Face.TeamMemberTwo.gameObject.activeSelf);
        Assert.Equal("关羽", Face.TeamMemberOne.nameLabel.text);
        Assert.Equal(0.5f, Face.TeamMemberOne.hpBar.sliderValue);
        Game.Push("{'id':'Team','members':[]}");
        Assert.False(Face.TeamMemberView.activeSelf);

        foreach (int buff in new[] { 3, 2, 1 }) Game.Push("{'id':'Buff','sn':1,'buff':" + buff + ",'add':true}");
        Assert.Equal(new[] { true, true, false }, new[] { Face.BuffOne, Face.BuffTwo, Face.BuffThree }.Select(b => b.activeSelf));
        Assert.Equal(new[] { "bg_buff_red", "bg_buff_blue" }, new[] { Face.BuffBackgroundOne.spriteName, Face.BuffBackgroundTwo.spriteName });
        Assert.Equal("zhongdu", Face.BuffIconOne.spriteName);
        Game.Push("{'id':'Buff','sn':1,'buff':2,'add':false}");
        Assert.Equal("bg_buff_blue", Face.BuffBackgroundOne.spriteName);
        Assert.False(Face.BuffTwo.activeSelf);
        Game.NoErrors();
    }

    [Fact]
    public void FunctionMenuHideButtonAndTheNoviceGuidesInTheirOrder()
    {
        Game.Start();
        Face.ShowAndCloseFuncObj();
        FuncUI menu = UnityEngine.Object.FindObjectOfType<FuncUI>();
        Assert.False(Face.HideParent.activeSelf);
        Game.Until(() => Face.co_.enabled);
        Assert.True(menu.menu.activeSelf);
        Face.ShowAndCloseFuncObj();
        Game.Until(() => Face.co_.enabled && !menu.menu.activeSelf);
        Face.CloseFuncObj();
        Assert.True(Face.HideParent.activeSelf);
        Game.Send(Face, "HideObjClick");
        Assert.Equal("icon_zhan", Face.Icon_.spriteName);
        Assert.False(Face.TopLeftParent_.activeSelf);

        try
        {
            Game.Push("{'id':'GuideFlags','flags':[1,3,4,5,6,7,8,9,10,11,12,13,14,15,16]}");
            Enter(2);
            Game.Seconds(0.5f);
            NoviceGuideUI guide = UnityEngine.Object.FindObjectOfType<NoviceGuideUI>();
            Assert.True(NoviceGuideUI.IsDoNoviceGuideAction(23));
            Assert.Equal(Game.Text(ErrorCodes.ClickTouchStr), guide.textLabel.text);
            NoviceGuideUI.SetNoviceAction(-1);

            Game.Push("{'id':'GuideFlags','flags':[0,1,3,4,5,6,7,8,9,10,11,12,13,14,15,16]}");
            Enter(10);
            Game.Seconds(0.5f);
            Assert.True(NoviceGuideUI.IsDoNoviceGuideAction(12));
            Assert.Equal(Game.Text(ErrorCodes.ClickAutoFighstr), guide.textLabel.text);
            Game.Send(guide, "OnClick");
            Assert.False(NoviceGuideUI.IsDoNoviceGuideOrFuncOpen());
            Game.Until(() => MainPlayer.Instance.IsAutoFighting);

            Game.Push("{'id':'GuideFlags','flags':[0,2,3]}");
            Enter(64);
            Game.Seconds(0.5f);
            Assert.NotNull(UnityEngine.Object.FindObjectOfType<DialogueUI>());
        }
        finally
        {
            NoviceGuideUI.SetNoviceAction(-1);
        }
        Game.NoErrors();
    }

    [Fact]
    public void AutoFightStartsAndStopsAndAutoPathShowsWhileWalking()
    {
        Game.Start();
        Assert.False(Face.CanOpenAutoFight());
        Enter(2);
        Assert.True(Face.CanOpenAutoFight());
        Face.onHandleButtonAutoFight();
        Game.Until(() => Face.StartAut0Fight.spriteName == "icon_tingzhizidongzhandou");
        Assert.True(Face.AutoFightSprite.activeSelf);
        Game.Until(() => Game.Sent("MoveTo").Count == 1);
        Assert.Equal("2", Game.Field(Game.Sent("MoveTo")[0], "map"));
        Face.onHandleButtonAutoFight();
        Game.Until(() => Face.StartAut0Fight.spriteName == "icon_zidongzhandou");
        Assert.False(Face.AutoFightSprite.activeSelf);

        Game.Until(() => Game.Sent("MoveTo").Count == 2);
        Game.Pump();
        Game.Server.SetScript("{}");
        AutoMove.GotoNpc(100);
        Game.Pump();
        Assert.True(Face.AutoPathSprite.activeSelf);
        Game.Push("{'id':'Arrived'}");
        Assert.False(Face.AutoPathSprite.activeSelf);
        Enter(51);
        Assert.False(Face.CanOpenAutoFight());
        Game.NoErrors();
    }
}
