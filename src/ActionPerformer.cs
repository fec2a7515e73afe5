using UnityEngine;

/// <summary>
/// Plays a role's actions: an action's effect ("res/effect/&lt;name&gt;.go") is put on the role.
/// </summary>
public class ActionPerformer : MonoBehaviour
{
    public void StartAction(string name, int layer, Vector3 offset, EventPart part)
    {
        XYSingleAssetLoader.AsyncLoad("res/effect/" + name + ".go", OnEffectLoaded, offset);
    }

    private void OnEffectLoaded(object context, Object res)
    {
        GameObject effect = res as GameObject;
        if (this == null || effect == null)
        {
            return;
        }
        effect.transform.parent = transform;
        effect.transform.localPosition = (Vector3)context;
    }
}
