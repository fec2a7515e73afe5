// Stand-in for the NGUI widget library's helpers: adding a child (a clone of a prefab, or a new
// object) under a parent, destroying, and measuring the widgets under a transform.
using UnityEngine;

public static class NGUITools
{
    public static GameObject AddChild(GameObject parent)
    {
        GameObject go = new GameObject();
        Attach(parent, go);
        return go;
    }

    public static GameObject AddChild(GameObject parent, GameObject prefab)
    {
        GameObject go = Object.Instantiate(prefab);
        Attach(parent, go);
        return go;
    }

    static void Attach(GameObject parent, GameObject go)
    {
        if (parent == null) return;
        go.transform.SetParent(parent.transform, false);
        go.transform.localPosition = Vector3.zero;
        go.transform.localRotation = Quaternion.identity;
        go.transform.localScale = Vector3.one;
        go.layer = parent.layer;
    }

    public static void Destroy(Object obj)
    {
        if (obj == null) return;
        GameObject go = obj as GameObject;
        if (go != null) go.transform.parent = null;
        Object.Destroy(obj);
    }

    public static void SetActive(GameObject go, bool state)
    {
        if (go != null) go.SetActive(state);
    }
}

public static class NGUIMath
{
    public static Bounds CalculateRelativeWidgetBounds(Transform trans) { return CalculateRelativeWidgetBounds(trans, trans); }

    /// <summary>The bounds of the widgets under child, in root's units.</summary>
    public static Bounds CalculateRelativeWidgetBounds(Transform root, Transform child)
    {
        bool any = false;
        Vector3 min = Vector3.zero, max = Vector3.zero;
        foreach (UIWidget w in child.GetComponentsInChildren<UIWidget>(false))
        {
            Vector2 rel = w.relativeSize;
            Vector3 size = Vector3.Scale(new Vector3(rel.x, rel.y, 0), w.transform.localScale);
            // Each widget's centre is its world offset from root and is not converted into root's
            // local space as in NGUI, so root's rotation and scale are ignored.
            Vector3 centre = w.transform.position - root.position;
            Vector3 lo = centre - size * 0.5f, hi = centre + size * 0.5f;
            if (!any) { min = lo; max = hi; any = true; continue; }
            min = new Vector3(Mathf.Min(min.x, lo.x), Mathf.Min(min.y, lo.y), Mathf.Min(min.z, lo.z));
            max = new Vector3(Mathf.Max(max.x, hi.x), Mathf.Max(max.y, hi.y), Mathf.Max(max.z, hi.z));
        }
        return new Bounds((min + max) * 0.5f, max - min);
    }
}
