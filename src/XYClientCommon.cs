using UnityEngine;

/// <summary>
/// Helpers for game objects.
/// </summary>
public static class XYClientCommon
{
    /// <summary>
    /// Puts the object, and its children when asked, on a layer.
    /// </summary>
    public static void ChangeLayer(GameObject go, int layer, bool children = true)
    {
        if (go == null)
        {
            return;
        }
        go.layer = layer;
        if (children)
        {
            foreach (Transform child in go.transform)
            {
                ChangeLayer(child.gameObject, layer, true);
            }
        }
    }
}
