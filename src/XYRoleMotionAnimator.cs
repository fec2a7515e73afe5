/*
 * Drives a role's legacy Animation through a small state machine. Each frame Update hands control
 * to the current BaseState subclass, which picks the next state from death, a pending skill,
 * movement and pet riding. Each state's constructor installs itself as aniState and requests its
 * clip through CrossFade. CrossFade plays a clip that is already on the Animation at once;
 * otherwise it loads the clip asynchronously from the role config and, once loaded, adds it in
 * OnCrossFadeAnimationLoaded, which then calls the current state's CrossFadeAni. A static
 * slow-motion flag, raised when a boss dies and cleared after a delay, rescales clip speeds on
 * every subscribed animator through a shared event.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class XYRoleMotionAnimator : MonoBehaviour
{
	/// <summary>
	/// Role being animated, resolved in Awake from the parent object's instance id.
	/// </summary>
	public RoleObject						ro_;
	/// <summary>
	/// Current state; constructing a state writes it here, so creating a state is how a transition
	/// happens.
	/// </summary>
	BaseState aniState;
	public RoleAniState rolestate;
	public float Currentspeed;
	/// <summary>
	/// True when the role was already dead at InitAnimation; DeadAni then jumps the death clip to
	/// its last frame instead of playing it through.
	/// </summary>
	private bool							DeadWhenBorn = false;
    public bool isdead = false;
	/// <summary>
	/// Static, so one slow-motion window is shared by all animators; Update ends it once
	/// GameTimer.Within(SlowAniTime_, SlowAniDelay) turns false.
	/// </summary>
	private static float SlowAniDelay = 4.0f;
	private static float			        SlowAniTime_ = 0;
	public Transform						RootBone_;

	public static bool						PlaySlowAni_ = false;
	/// <summary>
	/// Every live animator adds its SetAniSpeed in Awake, so one invocation rescales clips on all
	/// roles.
	/// </summary>
	public static Action<float> OnPlaySlowAniEvent = null;
	public static bool PlaySlowAni
	{
		get{ return PlaySlowAni_;}
		// Acts only on a real change. Entering slow motion closes the special UI, sets the camera
		// distance to 5 and broadcasts 0.1; leaving reopens the UI and broadcasts 1.0. When no
		// animator is subscribed, the flag still changes but the UI and camera steps are skipped.
		set
		{
			if (PlaySlowAni_ != value)
			{
				PlaySlowAni_ = value;
				if (OnPlaySlowAniEvent != null)
				{
					if(PlaySlowAni_)
					{
						UIManager.CloseSpecielUIFace();
						CameraControll.Instance.distance_ = 5;
						OnPlaySlowAniEvent(0.1f);
					}
					else
					{
						UIManager.OpenSpecielUIFace();
						OnPlaySlowAniEvent(1.0f);
					}
				}
			}
		}
	}

	public bool IsDead()
	{
		return isdead;
	}

	/// <summary>
	/// Checks only that the role config lists an animation with this exact name, not that the clip
	/// is loaded; a null role gives false.
	/// </summary>
	public bool checkAnimation(String aniname, RoleObject role)
	{
		if (!role)
		{
			return false;
		}
		foreach (var rad in role.BaseRoleConfig.Animations)
		{
			if (rad.Name == aniname)
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Carries CrossFade's arguments through the asynchronous load so the callback can set up the
	/// clip when it arrives.
	/// </summary>
	public class CB_DATA
	{
		public String name;
		public int layer;
		public WrapMode wrapMode;
		public float fadeIn;
		public float playBackSpeed;
		public BaseObject Role;
		public CB_DATA(BaseObject role, String aniName, int aniLayer, WrapMode aniWrapMode, float fadeInValue, float playBackSpeedValue)
		{
			name = aniName;
			layer = aniLayer;
			wrapMode = aniWrapMode;
			fadeIn = fadeInValue;
			playBackSpeed = playBackSpeedValue;
			Role = role;
		}
	}

	/// <summary>
	/// The playBackSpeed argument is overwritten with 0.1 during slow motion and 1 otherwise. The
	/// fade actually used is the fixed value each state passes in its CrossFadeAni. A name missing
	/// from the config leaves the request unanswered.
	/// </summary>
	public void CrossFade(BaseObject role, String aniName, int aniLayer, WrapMode wrapMode, float fadeIn, float playBackSpeed = 1, bool ispet = false)
	{
		if (!role || !role.Animation)
		{
			Debug.Log("ERRO role==null");
			return; 
		}
        playBackSpeed = PlaySlowAni_ ? 0.1f : 1.0f;
		// The indexer yields null for a clip that has not been added yet, so only loaded clips
		// take this immediate path.
		if (role.Animation[aniName])
		{
			role.Animation[aniName].wrapMode = wrapMode;
			role.Animation[aniName].layer = aniLayer;
			role.Animation[aniName].speed = playBackSpeed;
			if (aniState != null)
			{
				aniState.CrossFadeAni(this);
			}
		}
		else
		{

			foreach (var rad in role.BaseRoleConfig.Animations)
			{
				if (aniName.Equals("stand2"))
				{
					Debug.Log("rad.Name : " +rad.Name);
				}
				if (rad.Name == aniName)
				{
					CB_DATA cbdata = new CB_DATA(role, rad.Name, aniLayer, wrapMode, fadeIn, playBackSpeed);
					// After the load, the callback runs CrossFadeAni on whatever state is current
					// then, which may differ from the state that asked.
					XYSingleAssetLoader.AsyncLoad(rad.ClipPath, OnCrossFadeAnimationLoaded, cbdata, false);
					break;
				}
			}
		}
	}
	/// <summary>
	/// Ignored after Clear. It renames the clip to the config name so later lookups by that name
	/// succeed. It also adds the clip to the object ResourceManager.GetRoleObject returns for the
	/// config's ApprId when that object lacks it.
	/// </summary>
	private void OnCrossFadeAnimationLoaded(object context, UnityEngine.Object res)
	{
		if (Disposed)
		{
			return;
		}
		var cbdata = context as CB_DATA;
		if (null != cbdata)
		{
            if (res && cbdata.Role && cbdata.Role.Animation)
            {
                AnimationClip clip = res as AnimationClip;
                clip.name = cbdata.name;
                cbdata.Role.Animation.AddClip(clip, clip.name);
                cbdata.Role.Animation[clip.name].layer = cbdata.layer;
                cbdata.Role.Animation[clip.name].wrapMode = cbdata.wrapMode;
                cbdata.Role.Animation[clip.name].speed = cbdata.playBackSpeed;
                if (cbdata.Role.Animation[clip.name])
                {
                    aniState.CrossFadeAni(this);
                }
                if (cbdata.Role.BaseRoleConfig != null)
                {
                    UnityEngine.GameObject roleobj = ResourceManager.GetRoleObject(cbdata.Role.BaseRoleConfig.ApprId);
                    if (roleobj && roleobj.animation && (!roleobj.animation[clip.name]))
                    {
                        roleobj.animation.AddClip(clip, clip.name);
                    }
                }

            }
		}
	}

	/// <summary>
	/// Removes every configured name from ro_.Animation; the caller must ensure ro_ and its
	/// Animation exist, as Clear does.
	/// </summary>
	public void RemoveAllAnimations()
	{
		foreach (var pair in Aniclips)
		{
			if (ro_.Animation.GetClip(pair))
			{
				ro_.Animation.RemoveClip(pair);
			}
		}
	}
	public String Skillname = String.Empty;
	public WrapMode Skillmode = WrapMode.Once;
	Dictionary<string, bool> sameSkillname = new Dictionary<string, bool>();
	List<string> Aniclips = new List<string>();
	List<string> deadNames = new List<string>();
	Vector3 oldForward_ = Vector3.forward;
	private Transform thisTransform_;
	/// <summary>
	/// Without a RoleObject, Animation or ClientRole, the component destroys itself. The two
	/// subscriptions made here are undone in Clear.
	/// </summary>
	void Awake()
	{
		ro_ = RoleObject.GetRO(transform.parent.gameObject.GetInstanceID());

		if (!ro_ || !ro_.Animation || ro_.cr == null)
		{
			LOG.Trace("Fuck, ActionPerformer.Awake(), the ro is gone.");
			GameObject.Destroy(this);
			return;
		}
		ResetTransform();
		ro_.cr.DeathStateChanged += OnDeathStateChanged;
		OnPlaySlowAniEvent += SetAniSpeed;
		InitAnimation();
	}

	/// <summary>
	/// When the role rides a pet, facing changes and the slope tilt apply to the mount's transform;
	/// this is re-evaluated only when called.
	/// </summary>
	public void ResetTransform()
	{
		if (ro_.IsPetMode() && ro_.RideObject)
		{
			thisTransform_ = ro_.RideObject.Transform;
		}
		else
		{
			thisTransform_ = gameObject.transform;
		}
	}

	void OnDestroy()
	{
		LOG.Trace("XYRoleMotionAnimator OnDestroy");
		Clear();
	}

    public bool Disposed;
	/// <summary>
	/// Guarded by Disposed so it runs once, including from OnDestroy. If slow motion is on and this
	/// role is a boss, it is ended here. Pending load callbacks return early afterwards.
	/// </summary>
	public void Clear()
	{
		if (Disposed) return;
		Disposed = true;
		OnPlaySlowAniEvent -= SetAniSpeed;
		if (ro_)
		{
			if (ro_.Animation)
			{
				RemoveAllAnimations();
			}

			if (ro_.cr != null)
			{
				ro_.cr.DeathStateChanged -= OnDeathStateChanged;

				if (PlaySlowAni)
				{
					if (ro_.cr.RoleRef != null && MonsterType.IsBoss(ro_.cr.RoleRef.monster_type))
					{
						PlaySlowAni = false;
					}
				}
			}
		}
		ro_ = null;
		if (Aniclips != null)
		{
			Aniclips.Clear();
		}
		Aniclips = null;
		if (deadNames != null)
		{
			deadNames.Clear();
		}
		deadNames = null;
	}

	/// <summary>
	/// Records every configured animation name (used for speed changes and removal) and those
	/// containing "die" (choices for DeadAni). It marks roles that are already dead, disables
	/// bounds for non-players among them, and starts in StandAni.
	/// </summary>
	void InitAnimation()
	{
		Skillname = String.Empty;
		sameSkillname.Clear();
		DeadWhenBorn = false;
		if (ro_.cr.StateDead)
		{
			DeadWhenBorn = true;
			isdead = true;
            if (!ro_.cr.IsPlayer)
            {
                ro_.EnableRoleBound(false);
            }
		}
		if (ro_)
		{
			foreach (var rad in ro_.BaseRoleConfig.Animations)
			{
				Aniclips.Add(rad.Name);
				if (rad.Name.Contains("die"))
				{
					deadNames.Add(rad.Name);
				}
			}
		}
		RsetAniState();
	}

	public void RsetAniState()
	{
		aniState = new StandAni(this);
	}

	/// <summary>
	/// Clips not loaded yet are skipped; they get their speed later from CrossFade's slow-motion
	/// check.
	/// </summary>
	public void SetAniSpeed(float anispeed)
	{
		if (ro_ && ro_.Animation)
		{
			foreach (var pair in Aniclips)
			{
				var anim = ro_.Animation[pair];
				if (anim)
				{
					anim.speed = anispeed;
				}
			}
		}
	}

	/// <summary>
	/// On death this only sets isdead, and the current state's Update then moves to DeadAni. On
	/// revival it restores an upright pose and the facing DeadAni saved, drops any pending skill
	/// and stands; the main player also gets a scene-effect action.
	/// </summary>
	void OnDeathStateChanged(ClientRole cr, bool dead)
	{
		if (!ro_ || !ro_.Animation || ro_.cr == null)
		{
			Destroy(this);
			return;
		}
        isdead = dead;
        if (!dead)
        {
            thisTransform_.up = Vector3.up;
            thisTransform_.forward = oldForward_;
            Skillname = String.Empty;
            aniState = new StandAni(this);
            if (cr.IsMainPlayer())
            {
                if (ro_.mActionPerformer)
                {
                    ro_.mActionPerformer.StartAction("act_scene_eff_001", 0, Vector3.zero, EventPart.RolePart);
                }
            }
        }
	}

	public Transform thisTransform
	{
		get
		{
			return thisTransform_;
		}
		set
		{
			thisTransform_ = value;
		}
	}

	/// <summary>
	/// Any value other than Move or Stand only clears the pending skill.
	/// </summary>
	public void GotoSpecielState(RoleAniState state)
	{
		Skillname = String.Empty;
		if (state == RoleAniState.Move)
		{
			aniState = new MoveAni(this);

		}
		else if (state == RoleAniState.Stand)
		{
			aniState = new StandAni(this);
		}
	}

	/// <summary>
	/// Example: StartMotion("atk") with the clip unloaded starts a load, then setAniname("atk")
	/// marks it because it is not playing; when the load finishes, MotionAni.CrossFadeAni stops the
	/// clip and clears the mark instead of playing it. StartMotion clears marks made before it.
	/// </summary>
	public void setAniname(string aniname)
	{
		if (!ro_ || !ro_.Animation)
		{
			return;
		}
		var state = ro_.Animation.IsPlaying(aniname);
		if (state)
		{
			ro_.Animation.Stop(aniname);
			if (sameSkillname.ContainsKey(aniname))
			{
				sameSkillname.Remove(aniname);
			}
		}
		else
		{
			sameSkillname[aniname] = true;
		}
	}

	/// <summary>
	/// Empty or unconfigured names are ignored. Otherwise the skill is stored and MotionAni's
	/// constructor consumes it.
	/// </summary>
	public void StartMotion(String skillname, int layer, WrapMode mode, bool weapontrail)
	{
		if (skillname == String.Empty || !checkAnimation(skillname, ro_))
		{
			return;
		}
		if (sameSkillname.ContainsKey(skillname))
		{
			sameSkillname.Remove(skillname);
		}
		Skillname = skillname;
		Skillmode = mode;
		aniState = new MotionAni(this);
	}

	/// <summary>
	/// Inactive roles freeze in their current state. Any animator's Update can end the shared slow
	/// motion.
	/// </summary>
	void Update()
	{
		if (!ro_ || !ro_.Animation || ro_.cr == null)
		{
			Destroy(this);
			return;
		}
		if(!ro_.Active)
		{
			return;
		}
		if (aniState != null)
		{
			aniState.Update(this);
		}
		if (PlaySlowAni && !GameTimer.Within(SlowAniTime_, SlowAniDelay))
		{
			PlaySlowAni = false;	
		}
	}

	/// <summary>
	/// Runs after animation is sampled. When riding a loaded mount that has a stand clip, it finds
	/// the root bone once and tilts it to the ground slope, then calls KeepTransformWithPet.
	/// </summary>
	void LateUpdate()
	{
		if (!ro_ || !ro_.Animation || ro_.cr == null)
		{
			Destroy(this);
			return;
		}
		if(!ro_.Active)
		{
			return;
		}
        if (!isdead && ro_.IsPetMode() && ro_.RideObject && ro_.RideObject.IsLoadOver)
        {
            if (ro_.RideObject.Animation["stand"])
            {
                if (!RootBone_)
                {
                    RootBone_ = ro_.RideObject.FindBonesWithName(ro_.RideObject.BaseRoleConfig.RootBone);
                }
                if (RootBone_)
                {
                    perfectRotate();
                }
            }
        }
		ro_.KeepTransformWithPet();
	}

	/// <summary>
	/// Only applies while the role is inactive, alive, not moving and riding a loaded mount whose
	/// root bone was already found.
	/// </summary>
	public void ResetRideObjectAni()
	{
        if (!ro_.Active && !isdead && ro_.IsPetMode() && ro_.RideObject && ro_.RideObject.IsLoadOver && RootBone_ && !ro_.IsMoving())
        {
            aniState = new RidePetStandAni(this);
        }
	}

	/// <summary>
	/// Casts down from 1.5 above the role at one unit ahead and one unit behind, and uses the line
	/// between the two hits as the slope. Example: flat ground gives a horizontal line, 90° to an
	/// up normal, and a rotation of 0; a front hit 0.2 higher gives a line of (0, 0.2, 2), about
	/// 5.7°, negated to −5.7° because the line rises. If either ray misses, the rotation stays 0.
	/// </summary>
	public void perfectRotate()
	{
		float rotateValue = 0f;
		Vector3 vecFront = thisTransform_.forward;
		Vector3 vecGround;
		bool succeed = true;
		Vector3 head = thisTransform_.position;
		head.y += 1.5f;
		RaycastHit hitinfo1;
		if (!Physics.Raycast(head + vecFront, Vector3.down, out hitinfo1, 10, 8192))
			succeed = false;
		RaycastHit hitinfo2;
		if (!Physics.Raycast(head - vecFront, Vector3.down, out hitinfo2, 10, 8192))
			succeed = false;
		RaycastHit hitinfo3;
		Physics.Raycast(head, Vector3.down, out hitinfo3, 100, 8192);
		if (succeed)
		{
			vecGround = hitinfo1.point - hitinfo2.point;
			float tangle = Vector3.Angle(hitinfo3.normal, vecGround);
			// The slope counts only when the line between the hits is roughly perpendicular to the
			// ground normal under the role's centre.
			if (tangle > 67.5f && tangle < 112.5f)
			{
				rotateValue = Vector3.Angle(vecFront, vecGround.normalized);
				if (vecGround.y >= vecFront.y)
					rotateValue = -rotateValue;
			}
		}
		RootBone_.RotateAround(thisTransform_.position, thisTransform_.right, rotateValue);
	}

	public bool IsMotionState()
	{
		return rolestate == RoleAniState.Motion;
	}

	/// <summary>
	/// True while a skill animation has not yet reached the point where MotionAni allows
	/// interruption.
	/// </summary>
	public bool InMotionAndUnBreak()
	{
		if (IsMotionState())
		{
			return !aniState.InMotionAndCanBreak;
		}
		return false;
	}

	/// <summary>
	/// Update picks transitions; CrossFadeAni runs once the requested clip is on the Animation and
	/// plays it with the state's own fade. Only MotionAni sets InMotionAndCanBreak.
	/// </summary>
	abstract class BaseState
	{
		public bool InMotionAndCanBreak = false;
		public abstract void Update(XYRoleMotionAnimator owner);
		public abstract void CrossFadeAni(XYRoleMotionAnimator owner);
	}

	/// <summary>
	/// Uses "stand1" in a city or outside the game and "stand" otherwise. NPCs that have "stand2"
	/// may idle.
	/// </summary>
	class StandAni : BaseState
	{
		private int StartTime = 0;
		private bool CanPlayLeisuer;
		String animame = String.Empty;
		public StandAni(XYRoleMotionAnimator owner)
		{
			StartTime = GameTimer.mtime;
			owner.aniState = this;
			owner.rolestate = RoleAniState.Stand;
            if (World.IsCity() || !GameManager.isInGame)
            {
                animame = "stand1";
            }
            else
            {
				animame = "stand";		
            }
			if (GameManager.isInGame)
			{
				CanPlayLeisuer = owner.ro_.cr.IsNpc && owner.ro_.HasAnimation("stand2");
			}
			owner.CrossFade(owner.ro_, animame, 1, WrapMode.Loop, 0.2f);
		}

		/// <summary>
		/// Priority is death, pending skill, movement, idle, then pet riding. After 10000 of
		/// GameTimer.mtime, each Update has a 50% chance to start the idle.
		/// </summary>
		public override void Update(XYRoleMotionAnimator owner)
		{
			if (owner.isdead)
			{
				owner.aniState = new DeadAni(owner);
			}
			else if (owner.Skillname != String.Empty)
			{
				owner.aniState = new MotionAni(owner);
			}
			else if (owner.ro_.IsMoving())
			{
				owner.aniState = new MoveAni(owner);
			}
			else if(GameTimer.mtime - StartTime > 10000 && CanPlayLeisuer)
			{
				if (UnityEngine.Random.Range(0, 100) < 50)
				{
					owner.aniState = new LeisureAni(owner);
				}
			}
			else if (owner.ro_.IsPetMode() && owner.ro_.RideObject && owner.ro_.RideObject.Animation)
			{
				owner.aniState = new RidePetStandAni(owner);
			}
		}

		public override void CrossFadeAni(XYRoleMotionAnimator owner)
		{
			if (owner.ro_.Animation && owner.ro_.Animation[animame])
			{
				owner.ro_.Animation.CrossFade(animame, 0.2f, PlayMode.StopAll);
			}
		}
	}

	/// <summary>
	/// Plays "ridestand" on the rider and "stand" on the mount; CrossFadeAni plays both whenever
	/// either load completes.
	/// </summary>
	class RidePetStandAni : BaseState
	{
		public RidePetStandAni(XYRoleMotionAnimator owner)
		{
			owner.aniState = this;
			owner.rolestate = RoleAniState.RidePetStand;
			owner.CrossFade(owner.ro_, "ridestand", 1, WrapMode.Loop, 0.2f);
			owner.CrossFade(owner.ro_.RideObject, "stand", 1, WrapMode.Loop, 0.2f);
		}

		public override void Update(XYRoleMotionAnimator owner)
		{
			if (owner.ro_.IsMoving() && owner.ro_.RideObject && owner.ro_.RideObject.Animation)
			{
				owner.aniState = new RidePetMoveAni(owner);
			}
			else if (!owner.ro_.IsPetMode())
			{
				owner.aniState = new StandAni(owner);
			}
		}

		/// <summary>
		/// Accesses RideObject without a null check, so the mount must still exist here.
		/// </summary>
		public override void CrossFadeAni(XYRoleMotionAnimator owner)
		{
			if (owner.ro_.Animation && owner.ro_.Animation["ridestand"])
			{
				owner.ro_.Animation.CrossFade("ridestand", 0.2f, PlayMode.StopAll);
			}
			if (owner.ro_.RideObject.Animation && owner.ro_.RideObject.Animation["stand"])
			{
				owner.ro_.RideObject.Animation.CrossFade("stand", 0.2f, PlayMode.StopAll);
			}
		}
	}

	/// <summary>
	/// Mirrors RidePetStandAni with "ridemove" and "move", falling back to MoveAni when pet mode
	/// ends.
	/// </summary>
	class RidePetMoveAni : BaseState
	{
		public RidePetMoveAni(XYRoleMotionAnimator owner)
		{
			owner.aniState = this;
			owner.rolestate = RoleAniState.RidePetMove;
			owner.CrossFade(owner.ro_, "ridemove", 1, WrapMode.Loop, 0.2f);
			owner.CrossFade(owner.ro_.RideObject, "move", 1, WrapMode.Loop, 0.2f);
		}

		public override void Update(XYRoleMotionAnimator owner)
		{
			if (!owner.ro_.IsMoving() && owner.ro_.RideObject && owner.ro_.RideObject.Animation)
			{
				owner.aniState = new RidePetStandAni(owner);
			}
			else if (!owner.ro_.IsPetMode())
			{
				owner.aniState = new MoveAni(owner);
			}
		}

		public override void CrossFadeAni(XYRoleMotionAnimator owner)
		{
			if (owner.ro_.Animation && owner.ro_.Animation["ridemove"])
			{
				owner.ro_.Animation.CrossFade("ridemove", 0.2f, PlayMode.StopAll);
			}
			if (owner.ro_.RideObject.Animation && owner.ro_.RideObject.Animation["move"])
			{
				owner.ro_.RideObject.Animation.CrossFade("move", 0.2f, PlayMode.StopAll);
			}
		}
	}

	/// <summary>
	/// Plays "stand2" once, then returns to StandAni when the clip's state becomes disabled. Its
	/// state is captured only in CrossFadeAni, so until the clip is ready only death, a skill or
	/// movement ends the idle.
	/// </summary>
	class LeisureAni : BaseState
	{
		AnimationState state;
		public LeisureAni(XYRoleMotionAnimator owner)
		{
			owner.aniState = this;
			owner.rolestate = RoleAniState.Stand;
			owner.animation.Stop();
			owner.CrossFade(owner.ro_, "stand2", 1, WrapMode.Once, 0.2f);
		}

		public override void Update(XYRoleMotionAnimator owner)
		{
			if (owner.isdead)
			{
				owner.aniState = new DeadAni(owner);
			}
			else if (owner.Skillname != String.Empty)
			{
				owner.aniState = new MotionAni(owner);
			}
			else if (owner.ro_.IsMoving())
			{
				owner.aniState = new MoveAni(owner);
			}
			else if (state && !state.enabled)
			{
				owner.aniState = new StandAni(owner);
			}
		}

		public override void CrossFadeAni(XYRoleMotionAnimator owner)
		{
			if (owner.ro_.Animation && owner.ro_.Animation["stand2"])
			{
				state = owner.ro_.Animation["stand2"];
				owner.ro_.Animation.CrossFade("stand2", 0.2f, PlayMode.StopAll);
			}
		}
	}

	class MoveAni : BaseState
	{
		public MoveAni(XYRoleMotionAnimator owner)
		{
			owner.aniState = this;
			owner.rolestate = RoleAniState.Move;
			owner.CrossFade(owner.ro_, "move", 1, WrapMode.Loop, 0.2f);
		}

		public override void Update(XYRoleMotionAnimator owner)
		{
			if (owner.isdead)
			{
				owner.aniState = new DeadAni(owner);
			}
			else if (owner.Skillname != String.Empty)
			{
				owner.aniState = new MotionAni(owner);
			}
			else if (!owner.ro_.IsMoving())
			{
				owner.aniState = new StandAni(owner);
			}
			else if (owner.ro_.IsPetMode() && owner.ro_.RideObject && owner.ro_.RideObject.Animation)
			{
				owner.aniState = new RidePetMoveAni(owner);
			}
		}

		public override void CrossFadeAni(XYRoleMotionAnimator owner)
		{
			if (owner.ro_.Animation && owner.ro_.Animation["move"])
			{
				owner.ro_.Animation.CrossFade("move", 0.2f, PlayMode.StopAll);
			}
		}
	}

	/// <summary>
	/// Saves the facing for revival. Non-boss monsters with "die" names get a random one of them,
	/// and any other role uses "die", on layer 5 with no fade. A role dead at birth jumps to 0.01
	/// before the clip end, here if the clip is loaded, or in Update once it loads.
	/// </summary>
	class DeadAni : BaseState
	{
		public DeadAni(XYRoleMotionAnimator owner)
		{
			animame = String.Empty;
			owner.rolestate = RoleAniState.Dead;
			owner.aniState = this;
			owner.oldForward_ = owner.thisTransform_.forward;
			owner.animation.Stop();
			if (owner.deadNames.Count > 0 && owner.ro_.cr.IsMonster && !MonsterType.IsBoss(owner.ro_.cr.RoleRef.monster_type))
			{
				int index = UnityEngine.Random.Range(0, owner.deadNames.Count);
				animame = owner.deadNames[index];
			}
			animame = String.IsNullOrEmpty(animame) ? "die" : animame;
			owner.CrossFade(owner.ro_, animame, 5, WrapMode.Once, 0f);
			if (owner.DeadWhenBorn)
			{
				if (owner.ro_.Animation[animame] != null)
				{
					owner.DeadWhenBorn = false;
					owner.ro_.Animation[animame].time = owner.ro_.Animation[animame].length - 0.01f;
				}
			}
		}
		String animame;
		public override void Update(XYRoleMotionAnimator owner)
		{
			if (owner.ro_.Animation[animame] && owner.DeadWhenBorn)
			{
				owner.DeadWhenBorn = false;
				owner.ro_.Animation[animame].time = owner.ro_.Animation[animame].length - 0.01f;
			}
		}

		/// <summary>
		/// A boss death starts 4 seconds of slow motion and a scene-effect action. Two specific
		/// appearance ids trigger extra actions.
		/// </summary>
		public override void CrossFadeAni(XYRoleMotionAnimator owner)
		{
			if (owner.ro_.Animation && owner.ro_.Animation[animame])
			{
				owner.ro_.Animation.CrossFade(animame, 0.2f, PlayMode.StopAll);
				if (MonsterType.IsBoss(owner.ro_.cr.RoleRef.monster_type))
				{
					SlowAniTime_ = GameTimer.time;
					SlowAniDelay = 4.0f;
					PlaySlowAni = true;
					owner.ro_.StartAction("act_go_scene_eff_401", 0, Vector3.zero, EventPart.RolePart);
				}
				if (owner.ro_.cr.RoleRef.apprid == 30576)
				{
					owner.ro_.StartAction("act_mon_shixiang01", 0, Vector3.zero, EventPart.RolePart);
				}
				else if (owner.ro_.cr.RoleRef.apprid == 30572)
				{
					owner.ro_.StartAction("act_mon_shixiang02", 0, Vector3.zero, EventPart.RolePart);
				}
			}
		}
	}

	/// <summary>
	/// Consumes Skillname so the other states do not re-enter a skill. Stopping the clip first
	/// makes a repeated skill start from the beginning.
	/// </summary>
	class MotionAni : BaseState
	{
		AnimationState state;
		String aniname = String.Empty;
		public MotionAni(XYRoleMotionAnimator owner)
		{
			owner.aniState = this;
			
			if (String.IsNullOrEmpty(owner.Skillname))
			{
				owner.aniState = new StandAni(owner);
				return;
			}
			else
			{
				owner.rolestate = RoleAniState.Motion;
			}
			aniname = owner.Skillname;
			owner.ro_.Animation.Stop(aniname);
			owner.CrossFade(owner.ro_, owner.Skillname, 1, owner.Skillmode, 0.1f);
			owner.Skillname = String.Empty;
			InMotionAndCanBreak = false;
		}

		/// <summary>
		/// Until CrossFadeAni supplies the clip state, only death can leave. Example: with a 1.2 s
		/// clip at time 0.5, 0.7 remains, which is more than 0.4, so movement is ignored. At time
		/// 0.9, 0.3 remains, so it becomes breakable and moving switches to MoveAni. A finished
		/// clip returns to StandAni.
		/// </summary>
		public override void Update(XYRoleMotionAnimator owner)
		{
			if (owner.isdead)
			{
				owner.aniState = new DeadAni(owner);
				return;
			}
			if (!state)
			{
				return;
			}
			if (state.enabled)
			{
				if (state.length - state.time > state.length / 3 && owner.ro_.IsMoving())
				{
					return;
				}
			}
			InMotionAndCanBreak = true;
			if (owner.ro_.IsMoving())
			{
				owner.aniState = new MoveAni(owner);
			}
			else if (!state.enabled)
			{
				owner.aniState = new StandAni(owner);
			}
		}

		/// <summary>
		/// If setAniname marked this skill while it loaded, it is stopped and the mark cleared
		/// instead of being played.
		/// </summary>
		public override void CrossFadeAni(XYRoleMotionAnimator owner)
		{
			if (owner.ro_.Animation && owner.ro_.Animation[aniname])
			{
				state = owner.ro_.Animation[aniname];
				if (owner.sameSkillname.ContainsKey(aniname))
				{
					owner.ro_.Animation.Stop(aniname);
					owner.sameSkillname.Remove(aniname);
				}
				else
				{
					owner.ro_.Animation.CrossFade(aniname, 0.2f, PlayMode.StopAll);
				}
			}
		}
	}
}
