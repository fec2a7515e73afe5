using UnityEngine;

/// <summary>
/// A model in the scene: a role or a mount. Its model is the child "model", which carries the
/// Animation; its appearance gives the clips.
/// </summary>
public class BaseObject : MonoBehaviour
{
    public BaseRoleConfig BaseRoleConfig;
    public bool IsLoadOver;

    private Animation modelAnimation;

    public Animation Animation
    {
        get { return modelAnimation; }
    }

    public Transform Transform
    {
        get { return transform; }
    }

    /// <summary>
    /// The bone of that name in the model's skeleton.
    /// </summary>
    public Transform FindBonesWithName(string boneName)
    {
        foreach (Transform bone in GetComponentsInChildren<Transform>(true))
        {
            if (bone.name == boneName)
            {
                return bone;
            }
        }
        return null;
    }

    /// <summary>
    /// Makes the model child with its Animation, for the appearance.
    /// </summary>
    public GameObject CreateMount(int apprId)
    {
        return CreateModel(apprId);
    }

    protected GameObject CreateModel(int apprId)
    {
        BaseRoleConfig = Global.appearance_mgr.GetReference(apprId);
        GameObject model = new GameObject("model", typeof(Animation));
        model.transform.parent = transform;
        modelAnimation = model.GetComponent<Animation>();
        IsLoadOver = true;
        return model;
    }
}
