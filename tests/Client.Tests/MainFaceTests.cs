/*
 * Exercises the main in-game screen, read through MianFaceUI.instance_, as server pushes, clicks
 * and map changes arrive. The helpers wrap the frames: Property sets one numeric property of a
 * role, Enter moves to a map and waits, Appear spawns a role, and Subscribers counts handlers on a
 * private static event of ActivityData. Each test chains many steps in one game, so later checks
 * rely on the state left by earlier ones, including counts recorded by the server.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class MainFaceTests
{
    /// <summary>
    /// Read on each use, so that it follows the new instance after the screen is made again.
    /// </summary>
    static MianFaceUI Face { get { return MianFaceUI.instance_; } }

    static void Property(int sn, int type, int value)
    {
        // For example, Property(1, 2, 150) sets type 2 of the player with sn 1, and the hp label
        // becomes 150/1000.
        Game.Push("{'id':'Property','sn':" + sn + ",'type':" + type + ",'value':" + value + "}");
    }

    /// <summary>
    /// Reads the banner label, which is separate from the prompt line read by Game.Prompt.
    /// </summary>
    static string Banner { get { return UnityEngine.Object.FindObjectOfType<GameMessgeUI>().gamePromptLabel.text; } }

    static void Enter(int map, bool cross = false)
    {
        // The cross flag is added only when asked for. The short pump after arriving lets
        // map-entry handlers update the screen.
        Game.Push("{'id':'EnterMap','map':" + map + (cross ? ",'cross':true" : "") + "}");
        Game.Until(() => World.currentMapRefid == map);
        Game.Pump(50);
    }

    static RoleObject Appear(int sn, int role, string kind)
    {
        // The name is r followed by the sn (700 gives r700), and the role always starts at 100 of
        // 100 hp.
        Game.Push("{'id':'RoleAppear','sn':" + sn + ",'name':'r" + sn + "','role':" + role + ",'kind':'" + kind + "','dead':false,'hp':100,'maxhp':100}");
        return World.GetRoleObject(sn);
    }

    static int Subscribers(string name)
    {
        // Reads the named private static delegate by reflection. Null counts as 0 handlers;
        // otherwise the length of its invocation list is returned.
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
        // Closing the screen also hides the joystick, and showing it brings the joystick back.
        Assert.False(MianFaceUI.IsShow() || first.joyStick2.activeSelf);
        MianFaceUI.Show();
        Assert.True(MianFaceUI.IsShow() && first.joyStick2.activeSelf);
        RechargeView.OpenRechargeView();
        Game.Pump(50);
        Assert.True(first.fullscreenUI.activeSelf);
        MianFaceUI.SetHideParentActive(false);
        Assert.False(first.HideParent.activeSelf);

        // The screen is destroyed and made again. Exactly one subscriber on each event shows that
        // the old screen's handlers are gone. The WorldBossRank push then reaches the new screen
        // and opens the rank list.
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
        // The blood bar scale is 800/1000, or 0.8.
        Assert.Equal(0.8f, Face.MpBlood.transform.localScale.x, 3);

        // Each push below changes one property type for sn 1 and checks the text it produces.
        // Gains are reported against the previous value: the bottle count 5 announces 2 added,
        // money 5100 announces +100, honor 150 announces 50, and military orders at 7 report 3
        // used.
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
        // A max hp of 0 is still shown as 150/0.
        Property(1, 3, 0);
        Assert.Equal("150/0", Face.Hp.text);
        Property(1, 12, 3500);
        Assert.Equal("3500 +500", UnityEngine.Object.FindObjectOfType<GameMessgeUI>().fightValueLabel.text);

        // VipExpire stores 3600 seconds. Each VIP level change after it asks about the expiry,
        // with the time formatted by formatTime1. The second button declines, and the first opens
        // the VIP window.
        Game.Push("{'id':'VipExpire','seconds':3600}");
        Property(1, 13, 2);
        Assert.Equal(Game.Text(ErrorCodes.VIP_VERGE_TIME_PROMPT, GlobalFun.formatTime1(3600, 0)), Game.Box.textLabel.text);
        Game.Send(Game.Box, "OnSecondClick");
        Assert.False(WindowControl.CheckWindowShow((int)WindowControl.Win_ID.VipUI));
        Property(1, 13, 3);
        Game.Send(Game.Box, "OnFirstClick");
        Assert.True(WindowControl.CheckWindowShow((int)WindowControl.Win_ID.VipUI));

        // Using a VIP card asks with its name, and the first button opens the VIP rights window.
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
        // Clicking a player role shows the target frame with its name, hp and the xuetiao3 bar.
        // Property pushes for sn 700 update that frame.
        Game.Send(other, "OnClick");
        Assert.True(Face.SelectTf.gameObject.activeSelf);
        Assert.Equal(new[] { "r700", "100/100" }, new[] { Face.selectname.text, Face.selecthp.text });
        Assert.Equal("xuetiao3", Face.selectblood.spriteName);
        Property(700, 2, 50);
        Assert.Equal("50/100", Face.selecthp.text);

        // The head menu opens without a group invite button. Opening chat sets the private target
        // and closes the menu.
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
        // Each menu action sends exactly one request, and each carries the target's sn 700.
        foreach (string id in new[] { "SendAddRelationMsg", "GroupInviteRequest", "QueryPlayer", "PVPRequest" })
            Assert.Equal("700", Game.Field(Game.Sent(id).Single(), "sn"));

        // A monster with role 301 uses the xuetiao4 bar and its reference icon, while clicking a
        // monster with role 302 hides the frame.
        Game.Send(Appear(701, 301, "monster"), "OnClick");
        Assert.Equal("xuetiao4", Face.selectblood.spriteName);
        Assert.Equal(UIManager.GetUISprintname(Global.role_mgr.GetReference(301).Icon), Face.selecthead.spriteName);
        Game.Send(Appear(702, 302, "monster"), "OnClick");
        Assert.False(Face.SelectTf.gameObject.activeSelf);

        // A PVP request is refused with PVP_RULE in map 2, and with COMMON_CROSS_OPERATE_DENY in
        // the cross map 57.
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
        // The bottle button is hidden in the starting map and shown in map 2.
        Assert.False(Face.AddHpBtn.activeInHierarchy);
        Enter(2);
        Assert.True(Face.AddHpBtn.activeInHierarchy);
        Game.Send(Face, "AddHpBtnClick");
        // One use starts the cooldown: the count drops to 2 and the timer reads 10 or 11. A second
        // click during the cooldown sends nothing more.
        Game.Until(() => Face.Blood_CD.fillAmount > 0.5f);
        Assert.Equal("2", Face.addHpCount.text);
        Assert.Matches("^1[01]$", Face.Blood_CD_time.text);
        Game.Send(Face, "AddHpBtnClick");
        Game.Pump();
        Assert.Single(Game.Sent("UseHpBottle"));

        // With auto fight on and the cooldown over after 10.5 s, hp 100 uses a bottle by itself.
        // The scripted reply restores hp to 1000, and hp 120 triggers a third use. The pump
        // confirms no fourth use follows.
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

        // With no bottles left the count shows +, and a click opens the bloodBottle panel instead.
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

        // An accepted quest with TraceIndex 0 moves to the top row and sends a trace request.
        // Entering a map keeps the order and sends no further trace.
        Game.Push("{'id':'QuestAccept','quest':{'id':3,'completed':false,'desc':'击败山贼0/10','TraceIndex':0}}");
        Assert.Equal(new[] { "[主线]讨伐山贼", "[主线]初入江湖", "[支线]商人的委托(完成)" }, Texts(Face.questTypes));
        Assert.Equal("击败山贼0/10", Face.quests[0].text);
        Game.Until(() => Game.Sent("RequestQuestTrace").Any(r => Game.Field(r, "quest") == "3"));
        int traces = Game.Sent("RequestQuestTrace").Count;
        Enter(2);
        Assert.Equal(new[] { "[主线]讨伐山贼", "[主线]初入江湖", "[支线]商人的委托(完成)" }, Texts(Face.questTypes));
        Game.Pump();
        Assert.Equal(traces, Game.Sent("RequestQuestTrace").Count);
        Game.Push("{'id':'QuestStatus','quest':{'id':1,'completed':true,'desc':'','TraceIndex':0}}");
        Assert.Equal(new[] { "[主线]初入江湖(完成)", "找汉献帝提交任务" }, new[] { Face.questTypes[0].text, Face.quests[0].text });
        Game.Push("{'id':'QuestSubmit','quest':2}");
        Assert.Equal(new[] { true, true, false }, Face.QuestCbs.Select(c => c.gameObject.activeSelf));
        Assert.Equal(130f, Face.questBK_.localScale.y);

        // Clicking the second row walks to the quest's npc, and the request names npc 100.
        Game.Send(Face, "QuestClick", Face.QuestCbs[1].gameObject);
        Game.Until(() => Game.Sent("MoveToNpc").Count == 1);
        Assert.Equal("100", Game.Field(Game.Sent("MoveToNpc")[0], "npc"));

        // An empty quest list followed by a submit and a cancel leaves quest 3 shown as
        // acceptable. After its own submit, only the title text remains and every row is hidden.
        Game.Push("{'id':'Quests','current':[],'acceptable':[]}");
        Game.Push("{'id':'QuestSubmit','quest':1}");
        Game.Push("{'id':'QuestCancel','quest':3}");
        Assert.Equal(new[] { "[主线]讨伐山贼", "[ffffaf]【当前可接】" }, new[] { Face.questTypes[0].text, Face.quests[0].text });
        Game.Push("{'id':'Quests','current':[],'acceptable':[]}");
        Game.Push("{'id':'QuestSubmit','quest':3}");
        Assert.Equal(TEXT.TASKLIST_TITLE_TEXT, Face.quests[0].text);
        Assert.All(Face.QuestCbs, c => Assert.False(c.gameObject.activeSelf));
        // The empty first row opens the task window on the Missed tab, and map 20 hides the
        // tracker.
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
        // The team frame stays hidden in the starting map. In map 2 it lists only the other member
        // (sn 2), at 500/1000, so the hp bar reads 0.5.
        Game.Push(team);
        Assert.False(Face.TeamMemberView.activeSelf);
        Enter(2);
        Game.Push(team);
        Assert.True(Face.TeamMemberView.activeSelf && Face.TeamMemberOne.gameObject.activeSelf && !Face.TeamMemberTwo.gameObject.activeSelf);
        Assert.Equal("关羽", Face.TeamMemberOne.nameLabel.text);
        Assert.Equal(0.5f, Face.TeamMemberOne.hpBar.sliderValue);
        Game.Push("{'id':'Team','members':[]}");
        Assert.False(Face.TeamMemberView.activeSelf);

        // Three buffs pushed in the order 3, 2, 1 fill only two slots, red then blue, with the
        // poison icon first. Removing buff 2 moves blue into the first slot and empties the
        // second.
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
        // Opening the function menu hides HideParent. The menu changes only once co_ is enabled
        // again, which is why both states are waited for.
        Face.ShowAndCloseFuncObj();
        FuncUI menu = UnityEngine.Object.FindObjectOfType<FuncUI>();
        Assert.False(Face.HideParent.activeSelf);
        Game.Until(() => Face.co_.enabled);
        Assert.True(menu.menu.activeSelf);
        Face.ShowAndCloseFuncObj();
        Game.Until(() => Face.co_.enabled && !menu.menu.activeSelf);
        Face.CloseFuncObj();
        Assert.True(Face.HideParent.activeSelf);
        // The hide button swaps its icon to icon_zhan and hides the top-left group.
        Game.Send(Face, "HideObjClick");
        Assert.Equal("icon_zhan", Face.Icon_.spriteName);
        Assert.False(Face.TopLeftParent_.activeSelf);

        try
        {
            // With flag 0 missing, map 2 starts guide action 23. Resetting it to -1 lets the next
            // flag set start its own guide.
            Game.Push("{'id':'GuideFlags','flags':[1,3,4,5,6,7,8,9,10,11,12,13,14,15,16]}");
            Enter(2);
            Game.Seconds(0.5f);
            NoviceGuideUI guide = UnityEngine.Object.FindObjectOfType<NoviceGuideUI>();
            Assert.True(NoviceGuideUI.IsDoNoviceGuideAction(23));
            Assert.Equal(Game.Text(ErrorCodes.ClickTouchStr), guide.textLabel.text);
            NoviceGuideUI.SetNoviceAction(-1);

            // With flag 2 missing, map 10 starts action 12. Clicking the guide ends it and starts
            // auto fight.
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
            // The guide action is a static setting, so it is reset even when an assertion fails,
            // and later tests start without a guide.
            NoviceGuideUI.SetNoviceAction(-1);
        }
        Game.NoErrors();
    }

    [Fact]
    public void AutoFightStartsAndStopsAndAutoPathShowsWhileWalking()
    {
        Game.Start();
        // Auto fight is refused in the starting map and allowed in map 2.
        Assert.False(Face.CanOpenAutoFight());
        Enter(2);
        Assert.True(Face.CanOpenAutoFight());
        Face.onHandleButtonAutoFight();
        Game.Until(() => Face.StartAut0Fight.spriteName == "icon_tingzhizidongzhandou");
        Assert.True(Face.AutoFightSprite.activeSelf);
        // Starting auto fight sends a MoveTo naming map 2. Stopping it leads to a second MoveTo,
        // which is awaited before the script changes.
        Game.Until(() => Game.Sent("MoveTo").Count == 1);
        Assert.Equal("2", Game.Field(Game.Sent("MoveTo")[0], "map"));
        Face.onHandleButtonAutoFight();
        Game.Until(() => Face.StartAut0Fight.spriteName == "icon_zidongzhandou");
        Assert.False(Face.AutoFightSprite.activeSelf);

        Game.Until(() => Game.Sent("MoveTo").Count == 2);
        Game.Pump();
        // With an empty reply script the walk to npc 100 is never answered, so the auto-path
        // sprite stays on until the Arrived push.
        Game.Server.SetScript("{}");
        AutoMove.GotoNpc(100);
        Game.Pump();
        Assert.True(Face.AutoPathSprite.activeSelf);
        Game.Push("{'id':'Arrived'}");
        Assert.False(Face.AutoPathSprite.activeSelf);
        Enter(51);
        // Auto fight is refused again in map 51.
        Assert.False(Face.CanOpenAutoFight());
        Game.NoErrors();
    }

    static T Opened<T>(string handler) where T : Component
    {
        // Fails with the handler's name as message unless the window is found and active in the
        // hierarchy.
        Game.Send(Face, handler);
        T window = UnityEngine.Object.FindObjectOfType<T>();
        Assert.True(window != null && window.gameObject.activeInHierarchy, handler);
        return window;
    }

    [Fact]
    public void MapButtonsFollowTheMapTheExitAsksFirstAndTheTravelButtonsWalkToTheirEvent()
    {
        Game.Start();
        Assert.True(Face.ButtonMysteryShop.activeSelf && Face.ButtonHeavenlyLuck.activeSelf);
        Assert.False(Face.ButtonResistEnemy.activeSelf || Face.ButtonExitDungeon.activeSelf || Face.BtnRecord.activeSelf);
        Face.OnOpenHeavenlyLuck();
        Game.Until(() => Game.Sent("MoveTo").Count == 1);
        // The heavenly luck button walks to the wei map at 120, 80, taken from the scripted event
        // places.
        Assert.Equal(new[] { Global.config.country.wei_map.ToString(), "120", "80" }, new[] { "map", "x", "z" }.Select(k => Game.Field(Game.Sent("MoveTo")[0], k)));
        Face.OnOpenResistEnemy();
        Game.Until(() => Game.Sent("MoveTo").Count == 2);
        Assert.False(Face.ButtonCrossServer.activeSelf);
        // The cross server button appears only once an Events push marks cross as open.
        Game.Push("{'id':'Events','open':{'cross':true},'places':{'heavenly_luck':[2,120,80],'resist_enemy':[2,60,60],'resist_enemy_festival':[2,60,60]}}");
        Assert.True(Face.ButtonCrossServer.activeSelf);

        Enter(50);
        Assert.True(Face.ButtonExitDungeon.activeSelf && Face.BtnRecord.activeSelf);
        Assert.False(Face.ButtonMysteryShop.activeSelf || Face.ButtonHeavenlyLuck.activeSelf);
        Face.OnExitDungeon();
        Assert.Equal(Game.Text(ErrorCodes.DUNGEON_IS_EXIT_DUNGEON), Game.Box.textLabel.text);
        // Declining the exit box keeps map 50; accepting it returns to map 1.
        Game.Send(Game.Box, "OnSecondClick");
        Game.Pump();
        Assert.Equal(50, World.currentMapRefid);
        Face.OnExitDungeon();
        Game.Send(Game.Box, "OnFirstClick");
        Game.Until(() => World.currentMapRefid == 1);
        Enter(21);
        Assert.True(Face.ButtonContestFixtures.activeSelf && Face.mainFaceCountryMelee.gameObject.activeSelf);
        Enter(55);
        Assert.Equal(Game.Text(ErrorCodes.FIGHT_WILL_START), Game.Prompt);
        Game.NoErrors();
    }

    [Fact]
    public void OpenersMailChatAndActivityEntriesOpenWhatTheyName()
    {
        Game.Start();
        Opened<WorldMapUI>("OpenWorldMap");
        Opened<SoulFactoryUI>("OpenSoulFactory");
        Opened<VipIbSacle>("OnOpenIbVipScale");
        Opened<HolidayActivityPanelUI>("OnOpenHolidayPanel");
        Opened<KingDefenceShop>("OnEnterKingDefenceShop");
        Opened<GroupInviteView>("OnGroupInviteUI");
        Opened<NewSysTemUI>("NewSystemClick");
        Opened<ServerAnnouncedUI>("OpenServerAnnoucedUI");
        Opened<RechargeView>("OnHanleReharge");
        Assert.True(Opened<InterActive>("OnOpenMail").mailTab.activeSelf);
        Game.Send(Face, "OnPVPUI");
        Assert.True(WindowControl.CheckWindowShow((int)WindowControl.Win_ID.PVPUI));
        Face.OpenMysteryShop();
        Game.Until(() => UnityEngine.Object.FindObjectOfType<MysteryShopUI>() != null);
        MianFaceUI.ReqShopData();
        Game.Until(() => UnityEngine.Object.FindObjectOfType<ShopUI>() != null);
        Face.OnHandleContestFixtures();
        Game.Until(() => Game.Sent("RequestContestKnockout").Count == 1);

        // The mail badge starts at 2 unread. With 0 unread, the badge's parent hides while the
        // screen itself stays shown.
        Assert.Equal("2", Face.mailLabel_.text);
        Game.Push("{'id':'Mail','unread':0}");
        Assert.False(Face.mailLabel_.transform.parent.gameObject.activeSelf);
        Assert.True(Face.gameObject.activeSelf);

        // A private message changes the chat button caption. Opening chat resets
        // LastMessageChannel to -1.
        Game.Push("{'id':'Chat','channel':" + Chat.MSG_CHANNEL_PRIVATE + ",'from':'关羽','text':'在吗'}");
        Assert.Equal(Game.Text(ErrorCodes.CHAT_MIANFACE_BUTTON_PRIVATE), Face.ChatButtonText.text);
        Face.OnChat();
        Assert.True(WindowControl.CheckWindowShow((int)WindowControl.Win_ID.ChatUI));
        Assert.Equal(-1, Chat.Instance.LastMessageChannel);

        // The server clock jumps to the end of the year and back, with a second of frames after
        // each jump. Afterwards the entry for activity 14 is listed and activity 13's is not.
        XYTime.DeltaOfServerAndClient = (long)(new DateTime(DateTime.Today.Year, 12, 31, 23, 59, 30) - DateTime.Now).TotalSeconds;
        Game.Seconds(1.1f);
        XYTime.DeltaOfServerAndClient = 0;
        Game.Seconds(1.1f);
        PushActivityUI exchange = UnityEngine.Object.FindObjectsOfType<PushActivityUI>().Single(p => p.GetActivityID() == 14);
        Assert.Equal("限时兑换", exchange.nameLabel.text);
        Assert.DoesNotContain(UnityEngine.Object.FindObjectsOfType<PushActivityUI>(), p => p.GetActivityID() == 13);
        Enter(2);
        // The same entry object survives entering map 2, and its click opens window 144.
        Assert.Same(exchange, UnityEngine.Object.FindObjectsOfType<PushActivityUI>().Single(p => p.GetActivityID() == 14));
        Game.Send(exchange, "OnClick");
        Assert.True(WindowControl.CheckWindowShow(144));
        Game.NoErrors();
    }

    [Fact]
    public void KingDefenceWorldBossAndWarlordPanelsFollowTheirPushes()
    {
        Game.Start();
        // The data is pushed before entering map 54. The wave is shown as count plus one out of
        // 10, so mWaveCount 0 shows 1/10.
        Game.Push("{'id':'KingDefence','data':{'mWaveCount':0,'mEnemyCount':0,'mKingHp':0,'mKingMaxHp':0}}");
        Enter(54);
        Assert.True(Face.KingRefenceObject.activeSelf);
        Assert.Equal("npc_300", Face.KingHead.spriteName);
        Assert.Equal("波数:1/10", Face.KingRefenceWave.text);
        Assert.Equal(Game.Text(ErrorCodes.DUNGEON_KING_DEFENCE_START), Game.Prompt);
        float full = Face.KingHp.transform.localScale.x;
        Game.Push("{'id':'KingDefence','data':{'mWaveCount':0,'mEnemyCount':12,'mKingHp':500,'mKingMaxHp':1000}}");
        // King hp 500 of 1000 halves the bar's full scale. Raising the wave count to 1 prompts the
        // next wave and shows 2/10.
        Assert.Equal(full / 2, Face.KingHp.transform.localScale.x, 3);
        Assert.Equal("剩余敌人:12", Face.KingEnemyLeft.text);
        Game.Push("{'id':'KingDefence','data':{'mWaveCount':1,'mEnemyCount':20,'mKingHp':500,'mKingMaxHp':1000}}");
        Assert.Equal("下一波敌人来袭！", Game.Prompt);
        Assert.Equal("波数:2/10", Face.KingRefenceWave.text);

        Enter(50);
        Assert.True(Face.WorldBossObject.activeSelf && !Face.KingRefenceObject.activeSelf);
        Assert.Equal("boss_301", Face.WorldBossHead.spriteName);
        Game.Push("{'id':'WorldBoss','data':{'mWorldBossHp':250000,'mWorldBossMaxHp':1000000,'mMyScore':42}}");
        Assert.Equal("250000/1000000", Face.WorldBossBloodNumLbl.text);
        Assert.Equal("我的伤害：42", Face.WorldBossScoreLbl.text);
        // In the world boss map the fight rank opens the rank list. In map 51 it sends
        // RequestWarlordRank instead.
        Face.OpenFightRank();
        Game.Until(() => UnityEngine.Object.FindObjectOfType<WorldBossRankListUI>() != null);

        Game.Push("{'id':'WarlordCamp','camp':1}");
        Enter(51);
        Assert.Equal(Game.Text(ErrorCodes.WARLORD_ENTER_ZHUHOU_PROMPT), Game.Prompt);
        Game.Push("{'id':'Warlord','dongzhuo':10,'zhuhou':20,'mine':5}");
        Assert.Equal(new[] { "董卓军积分：10", "诸侯军积分：20", "5" }, new[] { Face.SelfScoreLable.text, Face.TargetScoreLable.text, Face.MyScoreLable.text });
        // Property type 27 set to 1 swaps which side's score is shown as the player's own: 20
        // instead of 10.
        Property(1, 27, 1);
        Game.Push("{'id':'Warlord','dongzhuo':10,'zhuhou':20,'mine':5}");
        Assert.Equal("诸侯军积分：20", Face.SelfScoreLable.text);
        Face.OpenFightRank();
        Game.Until(() => Game.Sent("RequestWarlordRank").Count == 1);
        // Type 18 set to the first combo threshold shows the beheads prompt and posts the combo
        // message in chat.
        Property(1, 18, Global.config.warlords_config.combo_prompts[0]);
        Assert.True(Face.BeheadsPromptObject.activeSelf);
        Assert.Equal(Game.Text(ErrorCodes.WARLORD_COMBO_PROMPT, Global.config.warlords_config.combo_prompts[0]), Chat.Instance.Messages.Last());
        Game.NoErrors();
    }

    [Fact]
    public void DungeonGoalTerritoryTimerCrossBattleRoomEscapeAndTowerPanels()
    {
        Game.Start();
        Enter(10);
        Assert.True(Face.DungeonGoalObject.activeSelf);
        Assert.Equal("击败守关武将", Face.DungeonGoalLabel.text);
        Enter(60);
        Game.Push("{'id':'ContestScore','score':30}");
        Assert.Equal("积分：30", Face.DungeonGoalLabel.text);
        Game.Push("{'id':'ContestTime','phase':'tryout','seconds':90}");
        Assert.Equal("比赛剩余时间：" + GameTimer.GetTimeString(90), Face.MatchTimeLabel.text);

        MainPlayer.Instance.EnterGroupDungeon();
        Game.Until(() => World.currentMapRefid == 53);
        // Gathered 3 of 20 with 10 monsters shows the goal in red. 10 of 20 with 50 monsters hides
        // the panel.
        Game.Push("{'id':'GroupDungeon','gathered':[3,20],'monsters':10}");
        Assert.True(Face.GroupDungeonObject.activeSelf);
        Assert.Contains(MisTextColor.RED + "10", Face.GroupDugeonGoalLabel[0].text);
        Game.Push("{'id':'GroupDungeon','gathered':[10,20],'monsters':50}");
        Assert.False(Face.GroupDungeonObject.activeSelf);

        Enter(52);
        Game.Push("{'id':'TerritoryFlag','hp':300,'maxhp':1000}");
        Game.Push("{'id':'TerritoryOccupy','name':'蜀军团'}");
        // A null rank entry is shown as ---.
        Game.Push("{'id':'TerritoryRank','top':[{'GroupName':'蜀军团','Score':90,'Rank':1},null]}");
        Assert.Equal(new[] { "旗帜血量：300/1000", "占领者：蜀军团" }, new[] { Face.TerritoryFlagHp.text, Face.TerritoryOccLabel.text });
        Assert.Equal(new[] { "蜀军团", "---" }, Face.TerritoryNameLabel.Take(2).Select(l => l.text));
        Assert.StartsWith("距下次积分：", Face.TerritoryTimeLeft.text);

        Enter(59);
        Assert.StartsWith("匹配倒计时：", Face.MatchTimeLabel.text);
        Enter(58);
        Game.Push("{'id':'CrossBattle','rank':10,'rate':55}");
        Assert.Equal(new[] { "当前排名：10", "当前胜率：55%" }, new[] { Face.MyCrossBattleRank.text, Face.MyCrossBattleRate.text });
        Game.Until(() => Face.CrossBattleMatchIcon.gameObject.activeSelf);
        // The match click hides the icon and shows the matching label. The icon returns after the
        // request is sent and the player moves to map 63.
        Game.Send(Face, "CrossBattleMatch");
        Assert.False(Face.CrossBattleMatchIcon.gameObject.activeSelf);
        Assert.True(Face.CrossBattleMatchingLabel.gameObject.activeSelf);
        Game.Until(() => Game.Sent("CrossBattleMatchRequest").Count == 1);
        Enter(63);
        Assert.True(Face.CrossBattleObject.activeSelf && Face.BtnRecord.activeSelf);
        Game.Until(() => Face.CrossBattleMatchIcon.gameObject.activeSelf);

        Game.Push("{'id':'RoomEscapeLevel','level':2}");
        Enter(30);
        Assert.True(Face.roomEscapeObject.activeSelf);
        Assert.Equal("第1关", Face.lblRoomEscapeLevel.text);
        Assert.Equal("倒计时：" + XYTime.GetCountDownMinuteStr((uint)MiscRoomEscapeProxy.GetCountDownSec(2)), Face.lblRoomEscapeCountDown.text);
        // MapState state 3 shows level 4. After a second the countdown is one second below level
        // 3's full time. In map 62, state 4 shows tower floor 5.
        Game.Push("{'id':'MapState','index':2,'state':3}");
        Assert.Equal("第4关", Face.lblRoomEscapeLevel.text);
        Game.Seconds(1.1f);
        Assert.Equal("倒计时：" + XYTime.GetCountDownMinuteStr((uint)(MiscRoomEscapeProxy.GetCountDownSec(3) - 1)), Face.lblRoomEscapeCountDown.text);
        Enter(62);
        Game.Push("{'id':'MapState','index':2,'state':4}");
        Assert.Equal("战神塔第5层", Face.AresLevelLabel.text);
        Game.NoErrors();
    }

    static bool HasEffect(Component under, string name)
    {
        // Includes inactive children and matches on the name's start, so an effect counts whatever
        // suffix its object name has.
        return under.GetComponentsInChildren<Transform>(true).Any(t => t.name.StartsWith(name));
    }

    [Fact]
    public void TreasureShortcutHorseAndBottomNotices()
    {
        Game.Start();
        Game.Push("{'id':'UseTreasury','refid':2501}");
        Assert.True(Face.treasure_obj_.gameObject.activeSelf);
        Assert.Equal(2501, Face.treasure_obj_.RefId);
        // Using the treasure raises no prompt and sends UseItem for sn 14. TreasureShortKeyEnd
        // hides the shortcut again.
        Face.OnUseTreasureItem();
        Assert.Equal(string.Empty, Game.Prompt);
        Game.Until(() => Game.Sent("UseItem").Count == 1);
        Assert.Equal("14", Game.Field(Game.Sent("UseItem")[0], "sn"));
        MianFaceUI.TreasureShortKeyEnd();
        Assert.False(Face.treasure_obj_.gameObject.activeSelf);

        Assert.Equal("上马", Face.OnhorseLabel.text);
        // Two quick clicks send only one LaunchHorse. After a second, a click dismounts, so each
        // request is sent exactly once.
        Game.Send(Face, "Onhorse");
        Game.Send(Face, "Onhorse");
        Game.Until(() => Face.OnhorseLabel.text == "下马");
        Assert.False(Face.Horsenotice.activeSelf);
        Game.Seconds(1.1f);
        Game.Send(Face, "Onhorse");
        Game.Until(() => Face.OnhorseLabel.text == "上马");
        Assert.Equal(new[] { 1, 1 }, new[] { Game.Sent("LaunchHorse").Count, Game.Sent("DismountHorseRequest").Count });

        Game.Push("{'id':'PVPData','count':1}");
        Assert.True(Face.btnPVPIcon.activeSelf);
        // Moving the server clock 200 seconds ahead hides the PVP icon on the next per-second
        // check.
        XYTime.DeltaOfServerAndClient = 200;
        Game.Seconds(1.1f);
        Assert.False(Face.btnPVPIcon.activeSelf);
        Game.Push("{'id':'Intercept','count':2}");
        Assert.True(Face.EscortBtn.activeSelf);
        Game.Push("{'id':'GroupInvite','groups':['虎豹骑']}");
        Assert.True(Face.GroupInviteListButton.activeSelf);
        // The escort and group invite buttons stay on after a map change. Joining group 5 hides
        // the invite list button.
        Enter(2);
        Assert.True(Face.EscortBtn.activeSelf && Face.GroupInviteListButton.activeSelf);
        Game.Push("{'id':'Group','group':5}");
        Assert.False(Face.GroupInviteListButton.activeSelf);
        Game.NoErrors();
    }

    [Fact]
    public void BannersTipsRadarEffectsNewSystemAndAnnouncement()
    {
        Game.Start();
        Assert.Equal("翅膀", Face.Systemname_.text);
        Game.Push("{'id':'BagAdd','item':{'sn':40,'refid':1001,'count':3},'add':3,'log':0}");
        Assert.EndsWith("x3" + MisTextColor.COLOR_END, Banner);
        Assert.StartsWith(Game.Text(ErrorCodes.ITEM_REWARED_ITEMS), Chat.Instance.Messages.Last());

        // The tip type follows the item: 1001 opens the item tip, 2001 the equip tip, and 2002 the
        // comparing equip tip.
        MianFaceUI.ShowTip(1001, 1, Vector3.zero);
        Assert.True(UnityEngine.Object.FindObjectOfType<ItemTipUI>().gameObject.activeSelf);
        MianFaceUI.ShowTip(2001, 1, Vector3.zero);
        Assert.True(UnityEngine.Object.FindObjectOfType<EquipTipUI>().gameObject.activeSelf);
        MianFaceUI.ShowTip(2002, 1, Vector3.zero);
        Assert.True(UnityEngine.Object.FindObjectOfType<CompareEquipTipUI>().gameObject.activeSelf);

        Game.Seconds(0.5f);
        // With all flags set, the new-system panel shows its configured title and effect. The
        // minimap button shows but the minimap stays closed in town.
        Game.Push("{'id':'GuideFlags','flags':[0,1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16]}");
        Assert.True(Face.NewSysTemParent_.activeSelf);
        Assert.Equal(NewSysTemUI.GetViewConfig().title, Face.Systemname_.text);
        Game.Until(() => HasEffect(Face.NewSysTemParent_.transform, "go_ui_eff_103tuisong"));
        Assert.True(Face.ServerAnnnoucedObject.activeSelf);
        Assert.True(Face.minmapBtn.activeSelf && !Face.minmap.activeSelf);

        Enter(2);
        Assert.True(Face.minmap.activeSelf && !Face.NewSysTemParent_.activeSelf);
        Appear(800, 200, "monster");
        Game.Until(() => Face.MinimapObjectContainer.transform.childCount > 0);

        // Property type 19 set to 2 shows the binfu effect and the position prompt for 2, and the
        // effect hides after 3 seconds. Set to 1, it adds the yuxi effect.
        Property(1, 19, 2);
        Assert.True(Face.effect_binfu.gameObject.activeSelf);
        Assert.Equal(Game.Text(ErrorCodes.COUNTRY_POSITION_PROPMT) + MiscCountryConfig.GetHeadString(2), Game.Prompt);
        Game.Seconds(3.1f);
        Assert.False(Face.effect_binfu.gameObject.activeSelf);
        Property(1, 19, 1);
        Game.Until(() => HasEffect(Face.EffectParent, "go_ui_eff_yuxi"));
        Game.Push("{'id':'KingLogin','message':'国王驾到','effect':true}");
        Assert.Equal("国王驾到", UnityEngine.Object.FindObjectOfType<GameMessgeUI>().systemMsgLabel.text);
        Game.Seconds(2.1f);
        Game.Until(() => HasEffect(Face.EffectParent, "go_ui_eff_yanhua"));

        // Leaving map 56 for town opens the offline arena after 1.5 s, and the server announcement
        // is no longer shown.
        Enter(56);
        Enter(1);
        Game.Seconds(1.6f);
        Assert.True(UnityEngine.Object.FindObjectOfType<OfflineArena>().gameObject.activeSelf);
        Assert.False(WindowControl.CheckWindowShow((int)WindowControl.Win_ID.ServerAnnouncedUI));
        Assert.False(MianFaceUI.NeedDisplayServerAnnounced);
        Game.Push("{'id':'SlideBottle','open':true}");
        Game.Seconds(1.6f);
        Assert.True(UnityEngine.Object.FindObjectOfType<SlideBottleUI>().gameObject.activeSelf);
        Game.NoErrors();
    }
}
