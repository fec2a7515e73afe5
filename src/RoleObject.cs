using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A role in the scene: its model, which the role's XYRoleMotionAnimator plays, its mount while it
/// rides, and whether it moves. The roles are found by their object's instance id.
/// </summary>
public class RoleObject : BaseObject
{
    private static readonly Dictionary<int, RoleObject> roles = new Dictionary<int, RoleObject>();

    public ClientRole cr;
    public bool Active = true;
    public BaseObject RideObject;
    public ActionPerformer mActionPerformer;

    private bool moving;

    public static RoleObject GetRO(int instanceId)
    {
        RoleObject role;
        roles.TryGetValue(instanceId, out role);
        return role;
    }

    /// <summary>
    /// Makes the role's object, its model and the animator that plays the model.
    /// </summary>
    public static RoleObject Create(ClientRole cr)
    {
        GameObject go = new GameObject("Role_" + cr.Sn);
        RoleObject role = go.AddComponent<RoleObject>();
        role.cr = cr;
        roles[go.GetInstanceID()] = role;
        role.mActionPerformer = go.AddComponent<ActionPerformer>();
        go.AddComponent<BoxCollider>();
        GameObject model = role.CreateModel(cr.RoleRef == null ? 0 : cr.RoleRef.apprid);
        model.AddComponent<XYRoleMotionAnimator>();
        return role;
    }

    void OnDestroy()
    {
        roles.Remove(gameObject.GetInstanceID());
    }

    /// <summary>
    /// A tap on the role's bound selects it as the target.
    /// </summary>
    void OnClick()
    {
        GameData.SelectTarget(cr);
    }

    public XYRoleMotionAnimator Animator
    {
        get { return GetComponentInChildren<XYRoleMotionAnimator>(); }
    }

    public bool IsMoving()
    {
        return moving;
    }

    public void SetMoving(bool on)
    {
        moving = on;
    }

    /// <summary>
    /// Whether the role rides its mount.
    /// </summary>
    public bool IsPetMode()
    {
        return RideObject != null;
    }

    /// <summary>
    /// Mounts the mount of this appearance; 0 dismounts.
    /// </summary>
    public void SetRide(int apprId)
    {
        if (RideObject != null)
        {
            Destroy(RideObject.gameObject);
            RideObject = null;
        }
        if (apprId != 0)
        {
            GameObject mount = new GameObject("mount");
            mount.transform.parent = transform;
            RideObject = mount.AddComponent<BaseObject>();
            RideObject.CreateMount(apprId);
        }
    }

    public bool HasAnimation(string name)
    {
        if (BaseRoleConfig != null)
        {
            foreach (RoleAnimationConfig clip in BaseRoleConfig.Animations)
            {
                if (clip.Name == name)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Turns the role's bound, which takes the clicks that select it, on or off.
    /// </summary>
    public void EnableRoleBound(bool on)
    {
        GetComponent<BoxCollider>().enabled = on;
    }

    /// <summary>
    /// Keeps a riding role on its mount.
    /// </summary>
    public void KeepTransformWithPet()
    {
        if (IsPetMode())
        {
            RideObject.Transform.localPosition = Vector3.zero;
        }
    }

    public void StartAction(string name, int layer, Vector3 offset, EventPart part)
    {
        mActionPerformer.StartAction(name, layer, offset, part);
    }
}
