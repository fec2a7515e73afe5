/*
 * Drives the dungeon panels of the running client end to end. Each test starts a game with
 * Game.Start, pushes server frames written as JSON with single quotes, and checks labels, prompts
 * and the requests the server recorded. Requests are counted through Game.Sent, so each count
 * waits with Game.Until first, because replies arrive over frames. Steps inside a test build on
 * each other: the dialog, the currency and the enter counts carry over from one step to the next.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class DungeonTests
{
    /// <summary>
    /// Pushes a Dead frame for the player with sn 1, carrying the death count and whether a town
    /// revival is offered. It then requires window 30 to be open and returns the ReliveDialog found
    /// in the scene.
    /// </summary>
    static ReliveDialog Die(int deathCount, bool town)
    {
        Game.Push("{'id':'Dead','sn':1,'dead':true,'town':" + (town ? "true" : "false") + ",'deathCount':" + deathCount + "}");
        Assert.True(WindowControl.CheckWindowShow(30));
        return Object.FindObjectOfType<ReliveDialog>();
    }

    [Fact]
    public void ReviveDialogChargesTheRidingCostAndRevivesInPlaceOrInTown()
    {
        Game.Start();
        // The player enters map 10 and waits to arrive, so the deaths below happen inside a
        // dungeon rather than in town.
        MainPlayer.Instance.EnterDungeon(10, -1);
        Game.Until(() => World.currentMapRefid == 10);
        // A death count of 2 prices the in-place revival at 40. With town false, the second button
        // stays hidden.
        ReliveDialog dialog = Die(2, false);
        Assert.Equal("40", dialog.ReliveMoney.text);
        Assert.Equal("花费40元宝原地复活", dialog.Context.text);
        Assert.False(dialog.SecondButton.activeSelf);
        // With the default edition, the first button sends ReliveSitu at once with no confirmation
        // box, and the dialog hides itself.
        dialog.OnHandleFirstButton();
        Game.Until(() => Game.Sent("ReliveSitu").Count == 1);
        Assert.False(dialog.gameObject.activeSelf);

        // Edition type 2 puts a confirmation box in front of the payment. This is a global that
        // stays set for the rest of the test.
        Global.edition_type = 2;
        // A death count of 0 prices the revival at 10, and town true shows the second button.
        dialog = Die(0, true);
        Assert.Equal("花费10元宝原地复活", dialog.Context.text);
        Assert.True(dialog.SecondButton.activeSelf);
        dialog.OnHandleFirstButton();
        Assert.Equal("确定花费10元宝吗？", Game.Box.textLabel.text);
        Game.Send(Game.Box, "OnFirstClick");
        Game.Until(() => Game.Sent("ReliveSitu").Count == 2);

        Game.Push("{'id':'Property','sn':1,'type':7,'value':5}");
        dialog = Die(1, true);
        dialog.OnHandleFirstButton();
        Assert.Equal(Game.Text(ErrorCodes.COMMON_NOT_ENOUGH_AMOUNT), Game.Prompt);
        // After 9 game seconds the title countdown reads 1. About one more second ends it: the
        // dialog sends ReliveOnTown by itself and the player lands in map 1. Nothing is sent
        // before the countdown runs out.
        Game.Seconds(9);
        Assert.Equal("1", dialog.TitleTime.text);
        Assert.Empty(Game.Sent("ReliveOnTown"));
        Game.Seconds(1.1f);
        Game.Until(() => World.currentMapRefid == 1);
        Assert.Single(Game.Sent("ReliveOnTown"));
        Assert.Equal(2, Game.Sent("ReliveSitu").Count);
        Game.NoErrors();
    }

    [Fact]
    public void SwordPoolShowsTheModesEntersAndSweeps()
    {
        Game.Start();
        // Activity 56 opens window 139. The pump lets the panel's requests be answered before its
        // labels are read.
        ActivityUIOpener.GotoActivityByID(56);
        Assert.True(WindowControl.CheckWindowShow(139));
        FeteSwordUI ui = Object.FindObjectOfType<FeteSwordUI>();
        Game.Pump(50);
        Assert.Equal("简单Lv20", ui.mode.text);
        Assert.Equal("20", ui.NeedMoney.text);
        Assert.Equal("剩余次数：2/3", ui.EnterCount.text);
        Assert.True(ui.Btns[0].isEnabled && !ui.Btns[1].isEnabled);

        // A sweep asks to confirm the 20 shown in NeedMoney. The single WipeDungeon it sends names
        // map 10, the same map the easy mode uses.
        Game.Send(ui, "OnHandleRaids");
        Assert.Equal("扫荡需要花费20元宝，是否扫荡？", Game.Box.textLabel.text);
        Game.Send(Game.Box, "OnFirstClick");
        Game.Until(() => Game.Sent("WipeDungeon").Count == 1);
        Assert.Equal("10", Game.Field(Game.Sent("WipeDungeon")[0], "map"));

        // Switching to hard mode changes the mode text and the reward icon to item 1003. The sweep
        // is refused with PASS_DIFFICULT, but entering is allowed and leads to map 11.
        Game.Send(ui, "OnNomalActivate", true);
        Assert.Equal("困难Lv30", ui.mode.text);
        Assert.Equal(UIManager.GetUISprintname(Global.item_mgr.GetReference(1003).IconFile), ui.Icon2.spriteName);
        Game.Send(ui, "OnHandleRaids");
        Assert.Equal(Game.Text(ErrorCodes.RIDINGALONE_PROMPT_PASS_DIFFICULT), Game.Prompt);
        Game.Send(ui, "OnEnter");
        Game.Until(() => World.currentMapRefid == 11);

        // In very hard mode the sweep is refused with PASS_DEAD and entering with PASS_DIFFICULT.
        Game.Send(ui, "OnVeryHardActivate", true);
        Game.Send(ui, "OnHandleRaids");
        Assert.Equal(Game.Text(ErrorCodes.RIDINGALONE_PROMPT_PASS_DEAD), Game.Prompt);
        Game.Send(ui, "OnEnter");
        Assert.Equal(Game.Text(ErrorCodes.RIDINGALONE_PROMPT_PASS_DIFFICULT), Game.Prompt);
        // A count of 3 out of 3 leaves 0 entries and disables both the enter button and the sweep
        // button.
        Game.Push("{'id':'ActEnterCount','activity':56,'count':3}");
        Assert.Equal("剩余次数：0/3", ui.EnterCount.text);
        Assert.False(ui.EnterBtn.isEnabled || ui.RaidsBtn.isEnabled);

        // With 2 modes cleared and only 5 currency, confirming the easy sweep opens a recharge
        // question instead of sending, so WipeDungeon stays at one.
        Game.Push("{'id':'SwordPool','cleared':2}");
        Game.Push("{'id':'Property','sn':1,'type':7,'value':5}");
        Game.Send(ui, "OnNomalActivate", true);
        Game.Send(ui, "OnHandleRaids");
        Game.Send(Game.Box, "OnFirstClick");
        Assert.Equal(Game.Text(ErrorCodes.COMMON_ASK_RECHARGE), Game.Box.textLabel.text);
        Assert.Single(Game.Sent("WipeDungeon"));
        Game.NoErrors();
    }

    [Fact]
    public void SwordPoolResultShowsTheDungeonsOutcomeAndClosingLeaves()
    {
        Game.Start();
        MainPlayer.Instance.EnterDungeon(10, -1);
        Game.Until(() => World.currentMapRefid == 10);
        // A DungeonResult of the sword_pool type opens window 140. Its fields are echoed into the
        // labels: exp, money and hp as text, time 125 through XYTime.GetMinuteStr, and grade 1 as
        // the pingfenzi_a sprite.
        Game.Push("{'id':'DungeonResult','type':" + (int)World.DungeonResultUIType.sword_pool + ",'exp':1500,'money':300,'hp':2,'time':125,'grade':1,"
            + "'items':[{'itemId':1001,'itemCount':3},{'itemId':1002,'itemCount':1}]}");
        Assert.True(WindowControl.CheckWindowShow(140));
        FeteSwordRewardUI ui = Object.FindObjectOfType<FeteSwordRewardUI>();
        Game.Pump(50);
        Assert.Equal(new[] { "1500", "300", "2" }, new[] { ui.Exp.text, ui.Money.text, ui.UseHp.text });
        Assert.Equal(XYTime.GetMinuteStr(125), ui.UseTime.text);
        Assert.Equal("pingfenzi_a", ui.Score.spriteName);
        Assert.Equal(Global.item_mgr.GetReference(1002).Name, ui.Item2name.text);
        Assert.Equal("3", ui.RewardItemCount1.text);
        // Closing the result screen leaves the dungeon and returns the player to map 1.
        Game.Send(ui, "Close");
        Game.Until(() => World.currentMapRefid == 1);
        Game.NoErrors();
    }

    [Fact]
    public void RoomEscapeShowsTheLevelsEntersSweepsAndRanks()
    {
        Game.Start();
        ActivityUIOpener.GotoActivityByID((int)ActivityDefine.ROOM_ESCAPE);
        RoomEscapeUI ui = Object.FindObjectOfType<RoomEscapeUI>();
        Assert.NotNull(ui);
        Assert.Equal("剩余次数：2", ui.lblTimesRemain.text);
        Assert.Equal("3", ui.awards[0].countLabel.text);
        // The level row reflects the scripted progress: two levels passed, the third open and the
        // fourth locked.
        Assert.Equal(new[] { "level_passed", "level_passed", "level_open", "level_locked" }, ui.levels.Select(l => l.stateSprite.spriteName));

        Game.Send(ui, "OnBtnWipe");
        // Sweeping up to level 3 costs 30. After confirmation, the WipeDungeon request carries the
        // map from MiscRoomEscapeProxy.MapID.
        Assert.Equal("扫荡到第3关需要30元宝，是否扫荡？", Game.Box.textLabel.text);
        Game.Send(Game.Box, "OnFirstClick");
        Game.Until(() => Game.Sent("WipeDungeon").Count == 1);
        Assert.Equal(MiscRoomEscapeProxy.MapID().ToString(), Game.Field(Game.Sent("WipeDungeon")[0], "map"));

        Game.Send(ui, "OnBtnRank");
        // The rank request fills the grid with two entries, and the info view is hidden while
        // ranks show.
        Game.Until(() => ui.rankGrid.GetComponentsInChildren<RoomEscapeRankItem>().Length == 2);
        Assert.Equal("曹操", ui.rankGrid.GetComponentsInChildren<RoomEscapeRankItem>()[0].nameLabel.text);
        Assert.False(ui.infoView.activeSelf);

        // A RoomEscapeLevel push of 3 opens levels[3]. After entering, a count of 3 leaves 0, and
        // a further enter is refused with OFFLINE_ARENA_NO_COUNT.
        Game.Push("{'id':'RoomEscapeLevel','level':3}");
        Assert.Equal("level_open", ui.levels[3].stateSprite.spriteName);
        Game.Send(ui, "OnBtnEnter");
        Game.Until(() => World.currentMapRefid == MiscRoomEscapeProxy.MapID());
        Game.Push("{'id':'ActEnterCount','activity':" + (int)ActivityDefine.ROOM_ESCAPE + ",'count':3}");
        Assert.Equal("剩余次数：0", ui.lblTimesRemain.text);
        Game.Send(ui, "OnBtnEnter");
        Assert.Equal(Game.Text(ErrorCodes.OFFLINE_ARENA_NO_COUNT), Game.Prompt);
        Game.NoErrors();
    }
}
