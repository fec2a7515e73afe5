// Stand-in for the NGUI widget library's layout and panels: UIGrid and UITable lay out their active
// children when Reposition() is called or repositionNow is set; a draggable panel keeps its scroll
// offset and tells onDragFinished when a drag ends.
using System.Collections.Generic;
using UnityEngine;

public class UIGrid : MonoBehaviour
{
    public enum Arrangement { Horizontal, Vertical }

    public Arrangement arrangement = Arrangement.Horizontal;
    public int maxPerLine;
    public float cellWidth = 200f;
    public float cellHeight = 200f;
    public bool repositionNow;
    public bool sorted;
    public bool hideInactive = true;

    void Start() { Reposition(); }

    void Update()
    {
        if (repositionNow)
        {
            repositionNow = false;
            Reposition();
        }
    }

    public void Reposition()
    {
        var list = new List<Transform>();
        for (int i = 0; i < transform.childCount; i++)
        {
            Transform t = transform.GetChild(i);
            if (!hideInactive || t.gameObject.activeSelf) list.Add(t);
        }
        if (sorted) list.Sort((a, b) => string.CompareOrdinal(a.name, b.name));
        int x = 0, y = 0;
        foreach (Transform t in list)
        {
            float depth = t.localPosition.z;
            t.localPosition = arrangement == Arrangement.Horizontal
                ? new Vector3(cellWidth * x, -cellHeight * y, depth)
                : new Vector3(cellWidth * y, -cellHeight * x, depth);
            if (++x >= maxPerLine && maxPerLine > 0)
            {
                x = 0;
                ++y;
            }
        }
    }
}

public class UITable : MonoBehaviour
{
    public bool repositionNow;
    public float padding;

    void Start() { Reposition(); }

    void Update()
    {
        if (repositionNow)
        {
            repositionNow = false;
            Reposition();
        }
    }

    public void Reposition()
    {
        float y = 0;
        for (int i = 0; i < transform.childCount; i++)
        {
            Transform t = transform.GetChild(i);
            if (!t.gameObject.activeSelf) continue;
            t.localPosition = new Vector3(t.localPosition.x, -y, t.localPosition.z);
            y += NGUIMath.CalculateRelativeWidgetBounds(t).size.y + padding;
        }
    }
}

public class UIPanel : MonoBehaviour
{
    public Vector4 clipRange;
}

/// <summary>
/// Empty here; NGUI's UIAnchor moves its object to a side or corner of the screen or a widget, but
/// this one moves nothing.
/// </summary>
public class UIAnchor : MonoBehaviour
{
}

public class UIDraggablePanel : MonoBehaviour
{
    public delegate void OnDragFinished();

    public OnDragFinished onDragFinished;

    /// <summary>How far the content has been scrolled from its start.</summary>
    public Vector3 scrollOffset;

    public UIPanel panel { get { return GetComponent<UIPanel>(); } }

    public void Press(bool pressed)
    {
        if (!pressed && onDragFinished != null) onDragFinished();
    }

    /// <summary>
    /// NGUI's panel moves its content and clip range; here the delta only adds to the offset's x
    /// and nothing moves.
    /// </summary>
    public void Scroll(float delta) { scrollOffset.x += delta; }

    public void ResetPosition() { scrollOffset = Vector3.zero; }

    public void Reset() { ResetPosition(); }

    public void ResetPos() { ResetPosition(); }

    /// <summary>Scrolls so that the given child is in view.</summary>
    public void RestrictSpecifyObject(Transform target, float strength)
    {
        scrollOffset = -target.localPosition;
    }
}
