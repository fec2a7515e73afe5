/*
 * Tests for the activity-points window, the go-to buttons on its task rows, the opener that jumps
 * to an activity by ID, and the activity list. Each test calls Game.Start and then drives the UI
 * through direct calls, Game.Send by method name and pushed messages. It then checks labels,
 * sprite names, row positions, captured requests and the prompt text. Every test ends with
 * Game.NoErrors.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ActivityTests
{
    /// <summary>
    /// Single throws unless exactly one row carries the label, so a missing or duplicated task name
    /// fails here. Finding rows by label matters because a pushed update can reorder the rows.
    /// </summary>
    static ActivityDegreeItem Row(ActivityDegreeUI ui, string name)
    {
        return ui.GetComponentsInChildren<ActivityDegreeItem>().Single(r => r.labelName.text == name);
    }

    [Fact]
    public void ActivityPointsShowTheTasksChestsAndBadgesAndClaimAChest()
    {
        // Starting state: 35 of 90 points, the first box already opened (box_open2), the next two
        // closed, and no claim button. Only the week tab shows a badge, "1".
        Game.Start();
        ActivityDegreeUI.ShowUI();
        ActivityDegreeUI ui = Object.FindObjectOfType<ActivityDegreeUI>();
        Assert.Equal("35/90", ui.CurrentDegreeLabel.text);
        Assert.Equal("2/5", Row(ui, "完成日常任务").labelTimes.text);
        ActivityDegreeItem kill = Row(ui, "击杀50只怪物");
        Assert.Equal("0/1", kill.labelTimes.text);
        Assert.Equal(-21f, kill.transform.localPosition.y);
        Assert.True(Row(ui, "登录游戏").finishedIcon.gameObject.activeSelf);
        Assert.Equal(new[] { "box_open2", "box_gold", "box_gold" }, ui.awardBoxs.Take(3).Select(b => b.goldBoxSprite.spriteName));
        Assert.Equal("50", ui.awardBoxs[1].degreeLabel.text);
        Assert.False(ui.AwardButton.activeSelf);
        Assert.Equal(new[] { "", "1", "" }, new[] { ui.tabCheckBox, ui.weekTabCheckBox, ui.monthTabCheckBox }.Select(t => t.numberLabel.text));
        // The tip for the second box lists its reward, so the tip text follows the box that was
        // picked.
        ui.ShowAwardTip2();
        Assert.Equal("强化石x2", ui.awardTips.contentLabel.text);

        // One update for option index 0 (5 times, 55 points in total) moves the kill row from y
        // -21 to y 55 and the daily-task row down to -21. The rows trade places, and the point
        // label follows the new total.
        Game.Push("{'id':'ActiveOption','type':0,'index':0,'times':5,'has':55}");
        Assert.Equal(55f, kill.transform.localPosition.y);
        Assert.Equal(-21f, Row(ui, "完成日常任务").transform.localPosition.y);
        Assert.Equal("55/90", ui.CurrentDegreeLabel.text);

        // Switching to the week view turns the first box to box_open and shows the claim button.
        // Claiming sends one RequestActiveReward with type "1", closes the box again, clears the
        // week badge and shows the reward prompt.
        Game.Send(ui, "OnWeekActiveDegree");
        Assert.Equal("box_open", ui.awardBoxs[0].goldBoxSprite.spriteName);
        Assert.True(ui.AwardButton.activeSelf);
        ui.GetAwardClick();
        Game.Until(() => !ui.AwardButton.activeSelf);
        Assert.Equal("1", Game.Field(Game.Sent("RequestActiveReward").Single(), "type"));
        Assert.Equal("box_open2", ui.awardBoxs[0].goldBoxSprite.spriteName);
        Assert.False(ui.weekTabCheckBox.numberBadge.activeSelf);
        Assert.Equal(Game.Text(ErrorCodes.ACTIVE_DEGREE_REWARD), Game.Prompt);
        Game.NoErrors();
    }

    [Fact]
    public void TaskRowsGoWhereTheirOptionsSay()
    {
        Game.Start();
        ActivityDegreeUI.ShowUI();
        ActivityDegreeUI ui = Object.FindObjectOfType<ActivityDegreeUI>();
        // The boss row's go-to hides the activity window and opens the quick-enter dialog.
        // Entering it ends on map 50.
        Game.Send(Row(ui, "参加世界Boss"), "gotoOnClick");
        Assert.False(ui.gameObject.activeSelf);
        QuickEnterUI quick = Object.FindObjectOfType<QuickEnterUI>();
        Assert.Equal("世界Boss", quick.nameLabel.text);
        Game.Send(quick, "OnEnter");
        Game.Until(() => World.currentMapRefid == 50);

        // The same ui object is used again after ShowUI, so this step relies on ShowUI showing the
        // existing window again rather than building a new one.
        ActivityDegreeUI.ShowUI();
        // The kill row walks instead of teleporting: it sends one MoveTo to map 2, x 100, z 120.
        Game.Send(Row(ui, "击杀50只怪物"), "gotoOnClick");
        Game.Until(() => Game.Sent("MoveTo").Count == 1);
        Assert.Equal(new[] { "2", "100", "120" }, new[] { "map", "x", "z" }.Select(k => Game.Field(Game.Sent("MoveTo")[0], k)));

        ActivityDegreeUI.ShowUI();
        // The login row opens the activity list with activity 56 selected and its Comment as the
        // description.
        Game.Send(Row(ui, "登录游戏"), "gotoOnClick");
        Assert.Equal(56, ActivityButtonItem.CurrentItem.ID);
        ActivitysUI list = Object.FindObjectOfType<ActivitysUI>();
        Assert.Equal(Global.activity_mgr.GetReference(56).Comment, list.desArea.introLabel.text);
        Game.NoErrors();
    }

    [Fact]
    public void GoingToAnActivityRunsItsOpenerUnlessItIsClosedOrUsedUp()
    {
        Game.Start();
        // Each opener gives a different result. A closed activity gets only a prompt. The dungeon
        // changes to map 40. The online hook sends MoveToNpc with chatType 6. The melee enters the
        // melee map.
        ActivityUIOpener.GotoActivityByID((int)ACTIVITY_DATA_ID.ADI_WARLORDS);
        Assert.Equal(Game.Text(ErrorCodes.ACTIVITY_NOT_OPEN), Game.Prompt);
        ActivityUIOpener.GotoActivityByID((int)ACTIVITY_DATA_ID.ADI_BORROWARROW_DUNGEON);
        Game.Until(() => World.currentMapRefid == 40);
        ActivityUIOpener.GotoActivityByID((int)ACTIVITY_DATA_ID.ADI_ONLINEHOOK);
        Game.Until(() => Game.Sent("MoveToNpc").Count == 1);
        Assert.Equal("6", Game.Field(Game.Sent("MoveToNpc")[0], "chatType"));
        ActivityUIOpener.GotoActivityByID((int)ACTIVITY_DATA_ID.ADI_COUNTRY_MELEE);
        Game.Until(() => World.IsCountryMelee());

        // With enter counts pushed, activity 56 still opens window 139, while ROOM_ESCAPE is
        // refused with the no-count prompt and never creates its window.
        Game.Push("{'id':'ActEnterCount','activity':56,'count':3}");
        Game.Push("{'id':'ActEnterCount','activity':19,'count':3}");
        ActivityUIOpener.GotoActivityByID(56);
        Assert.True(WindowControl.CheckWindowShow(139));
        ActivityUIOpener.GotoActivityByID((int)ActivityDefine.ROOM_ESCAPE);
        Assert.Equal(Game.Text(ErrorCodes.OFFLINE_ARENA_NO_COUNT), Game.Prompt);
        Assert.Null(Object.FindObjectOfType<RoomEscapeUI>());
        // An unknown ID is reported as not existing rather than throwing.
        ActivityUIOpener.GotoActivityByID(999);
        Assert.Equal(Game.Text(ErrorCodes.ACTIVITY_NOT_EXIST), Game.Prompt);
        Game.NoErrors();
    }

    [Fact]
    public void ActivityListRowsSelectOneAtATimeAndTheDescriptionMeasuresItself()
    {
        Game.Start();
        // Opening the list on ID 1 selects the boss row: its down sprite is shown and its text
        // fills the description. The reward icon appears on row 56 but not on row 57.
        ActivitysUI.OpenActivitysById(1);
        ActivitysUI list = Object.FindObjectOfType<ActivitysUI>();
        ActivityButtonItem[] rows = list.grid.GetComponentsInChildren<ActivityButtonItem>();
        ActivityButtonItem boss = rows.Single(r => r.ID == 1), pool = rows.Single(r => r.ID == 56);
        Assert.Equal("世界Boss", boss.nameLabel.text);
        Assert.True(boss.downSprite.gameObject.activeSelf);
        Assert.Equal("讨伐世界Boss吕布", list.desArea.introLabel.text);
        Assert.True(pool.awardIcon.gameObject.activeSelf);
        Assert.False(rows.Single(r => r.ID == 57).awardIcon.gameObject.activeSelf);

        // Clicking another row leaves only one row selected: the boss row goes back to its up
        // sprite. The description area grows past 45 to fit the longer text, and OnGoto opens that
        // activity's window, 139.
        Game.Send(pool, "OnClick");
        Assert.False(boss.downSprite.gameObject.activeSelf);
        Assert.True(boss.upSprite.gameObject.activeSelf);
        Assert.Equal(Global.activity_mgr.GetReference(56).Comment, list.desArea.introLabel.text);
        Assert.True(list.desArea.height > 45);
        Game.Send(list, "OnGoto");
        Assert.True(WindowControl.CheckWindowShow(139));
        Game.NoErrors();
    }
}
