/*
 * Drives role animation through simulated server messages and checks which clips play. Appear
 * pushes a RoleAppear message and then looks the new role up by its serial number, and Playing
 * asks a role's Animation whether a clip is running. Each test starts the game, then alternates
 * between pushing messages, waiting with Game.Until or Game.Seconds, and asserting on clips, the
 * animator state or spawned children. Each test ends by checking that no errors were logged.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RoleTests
{
    /// <summary>
    /// The message uses single-quoted JSON keys, names the role "r" plus its serial, and fixes hp
    /// and maxhp at 100. For example, Appear(500, 200, "monster", false) pushes sn 500 named "r500"
    /// with dead false.
    /// </summary>
    static RoleObject Appear(int sn, int role, string kind, bool dead)
    {
        Game.Push("{'id':'RoleAppear','sn':" + sn + ",'name':'r" + sn + "','role':" + role + ",'kind':'" + kind + "','dead':" + (dead ? "true" : "false")
            + ",'hp':100,'maxhp':100}");
        return World.GetRoleObject(sn);
    }

    static bool Playing(BaseObject role, string clip)
    {
        return role.Animation.IsPlaying(clip);
    }

    [Fact]
    public void RolesPlayStandMoveSkillRideAndDeathAsTheServerReportsThem()
    {
        Game.Start();
        RoleObject me = World.GetRoleObject(MainPlayer.Instance.Sn);
        // The player's own role must settle on stand1 in the starting map before the dungeon is
        // entered.
        Game.Until(() => Playing(me, "stand1"));

        MainPlayer.Instance.EnterDungeon(10, -1);
        Game.Until(() => World.currentMapRefid == 10);
        RoleObject bandit = Appear(500, 200, "monster", false);
        Game.Until(() => Playing(bandit, "stand"));
        Game.Push("{'id':'RoleMove','sn':500,'moving':true}");
        Game.Until(() => Playing(bandit, "move"));
        // The skill message goes through Game.Server.Push with strict double-quoted JSON rather
        // than through Game.Push.
        Game.Server.Push("{\"id\":\"RoleSkill\",\"sn\":500,\"skill\":\"skill1\"}");
        // Waiting until the skill clip reaches 0.6 s, then stepping 0.1 s further, pins the end of
        // skill1 between about 0.6 and 0.7 s. Because the moving flag is still true at that point,
        // the role must fall back to move, not stand.
        Game.Until(() => Playing(bandit, "skill1") && bandit.Animation["skill1"].time >= 0.6f);
        Assert.True(Playing(bandit, "skill1"));
        Game.Seconds(0.1f);
        Assert.True(Playing(bandit, "move"));
        Game.Push("{'id':'RoleMove','sn':500,'moving':false}");
        // There is no wait here, so the switch to stand has to happen while the message itself is
        // handled.
        Assert.True(Playing(bandit, "stand"));

        Game.Push("{'id':'Dead','sn':500,'dead':true,'town':false}");
        // A monster may play either die1 or die2, so both are accepted.
        Game.Until(() => Playing(bandit, "die1") || Playing(bandit, "die2"));
        Assert.Equal(RoleAniState.Dead, bandit.Animator.rolestate);
        Game.Push("{'id':'Dead','sn':500,'dead':false,'town':false}");
        // Clearing the dead flag must return the role to stand immediately, with no wait.
        Assert.True(Playing(bandit, "stand"));
        // A role of kind player with role 1 uses the single clip "die" instead of die1 or die2.
        RoleObject soldier = Appear(503, 1, "player", false);
        Game.Push("{'id':'Dead','sn':503,'dead':true,'town':false}");
        Game.Until(() => Playing(soldier, "die"));
        Game.Push("{'id':'Dead','sn':503,'dead':false,'town':false}");
        Game.Server.Push("{\"id\":\"RoleSkill\",\"sn\":503,\"skill\":\"skill1\"}");
        Game.Until(() => Playing(soldier, "skill1"));
        Game.Until(() => !Playing(soldier, "skill1"));
        Assert.Equal(RoleAniState.Motion, soldier.Animator.rolestate);
        // This death is dispatched straight through the message handlers, bypassing Game.Push.
        // Nine frames of 1/30 s then add up to 0.3 s, so a die time above 0.29 shows the clip
        // started at dispatch and advanced with each frame.
        GameMessageDefine_SC.MessageHandlers.Dispatch(LitJson.JsonMapper.ToObject("{\"id\":\"Dead\",\"sn\":503,\"dead\":true,\"town\":false}"));
        for (int i = 0; i < 9; i++) Player.RunFrame(1f / 30f);
        Assert.Equal(RoleAniState.Dead, soldier.Animator.rolestate);
        Assert.True(soldier.Animation["die"].time > 0.29f);

        RoleObject emperor = Appear(502, 100, "npc", false);
        // After 10.5 s idle the NPC must switch to stand2, and 1.1 s later it must be back on
        // stand.
        Game.Seconds(10.5f);
        Game.Until(() => Playing(emperor, "stand2"));
        Game.Seconds(1.1f);
        Assert.True(Playing(emperor, "stand"));

        // A role that appears already dead must not replay its death from the start. After 30
        // pumps, its single die clip has to sit within 0.1 s of its length.
        RoleObject corpse = Appear(501, 200, "monster", true);
        Game.Until(() => corpse.Animation.GetClip("die1") != null || corpse.Animation.GetClip("die2") != null);
        Game.Pump(30);
        // Single fails unless exactly one animation state name starts with "die".
        AnimationState last = corpse.Animation.Cast<AnimationState>().Single(s => s.name.StartsWith("die"));
        Assert.True(last.time > last.length - 0.1f);

        // The player role is looked up again after the dungeon was entered instead of reusing the
        // earlier reference.
        me = World.GetRoleObject(MainPlayer.Instance.Sn);
        // Riding mount 3001 makes the rider play ride-prefixed clips while its RideObject plays
        // the plain stand and move clips.
        Game.Push("{'id':'RoleRide','sn':" + MainPlayer.Instance.Sn + ",'mount':3001}");
        Game.Until(() => Playing(me, "ridestand") && Playing(me.RideObject, "stand"));
        Game.Push("{'id':'RoleMove','sn':" + MainPlayer.Instance.Sn + ",'moving':true}");
        Game.Until(() => Playing(me, "ridemove") && Playing(me.RideObject, "move"));
        Game.NoErrors();
    }

    /// <summary>
    /// Boss role 201 dying must set the global slow flag, drop the die speed to 0.1 and disable the
    /// main face camera. Roughly 4 s later all three revert, and the effect child is spawned
    /// exactly once.
    /// </summary>
    [Fact]
    public void ABossDeathSlowsTheGameForFourSecondsAndPlaysItsEffect()
    {
        Game.Start();
        MainPlayer.Instance.EnterDungeon(10, -1);
        Game.Until(() => World.currentMapRefid == 10);
        RoleObject boss = Appear(600, 201, "monster", false);
        Game.Until(() => Playing(boss, "stand"));
        Game.Push("{'id':'Dead','sn':600,'dead':true,'town':false}");
        Game.Until(() => Playing(boss, "die"));
        Assert.True(XYRoleMotionAnimator.PlaySlowAni);
        Assert.Equal(0.1f, boss.Animation["die"].speed);
        Assert.False(MianFaceUI.instance_.camera_.enabled);
        Game.Until(() => boss.GetComponentsInChildren<Transform>().Any(t => t.name.StartsWith("act_go_scene_eff_401")));
        // At 2 s the slow phase is still on, and after 4.1 s in total it has ended, which brackets
        // the length at about four seconds.
        Game.Seconds(2f);
        Assert.True(Playing(boss, "die") && XYRoleMotionAnimator.PlaySlowAni);
        Game.Seconds(2.1f);
        Assert.False(XYRoleMotionAnimator.PlaySlowAni);
        Assert.Equal(1f, boss.Animation["die"].speed);
        Assert.True(MianFaceUI.instance_.camera_.enabled);
        Assert.Single(boss.GetComponentsInChildren<Transform>().Where(t => t.name.StartsWith("act_go_scene_eff_401")));
        Game.NoErrors();
    }

    /// <summary>
    /// EZTouchCtrl shows the assigned joystick exactly when the control itself is inactive. ezJoy
    /// is assigned while the control is off, so its first enable already sees the joystick.
    /// </summary>
    [Fact]
    public void JoystickControlHidesTheJoystickWhileEnabled()
    {
        Game.Start();
        GameObject joystick = MianFaceUI.instance_.joyStick2;
        EZTouchCtrl ctrl = Game.Load<EZTouchCtrl>();
        ctrl.gameObject.SetActive(false);
        ctrl.ezJoy = joystick;
        Assert.True(joystick.activeSelf);
        ctrl.gameObject.SetActive(true);
        Assert.False(joystick.activeSelf);
        ctrl.gameObject.SetActive(false);
        Assert.True(joystick.activeSelf);
        Game.NoErrors();
    }
}
