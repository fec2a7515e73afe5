// Stand-in for the NGUI widget library's widgets: they hold what they show (text, sprite name,
// texture, colour, fill) and measure themselves for NGUIMath. Nothing is drawn.
using UnityEngine;

/// <summary>
/// Each widget stores its colour, pivot, depth and content; only UILabel measures itself, while
/// every other widget reports a size of one by one.
/// </summary>
public class UIWidget : MonoBehaviour
{
    public enum Pivot { TopLeft, Top, TopRight, Left, Center, Right, BottomLeft, Bottom, BottomRight }

    [SerializeField] Color mColor = Color.white;
    [SerializeField] Pivot mPivot = Pivot.Center;
    [SerializeField] int mDepth;

    public Color color { get { return mColor; } set { mColor = value; } }
    public float alpha { get { return mColor.a; } set { mColor.a = value; } }
    public Pivot pivot { get { return mPivot; } set { mPivot = value; } }
    public int depth { get { return mDepth; } set { mDepth = value; } }

    /// <summary>The widget's size in its own units, before its transform's scale.</summary>
    public virtual Vector2 relativeSize { get { return Vector2.one; } }

    public void MarkAsChanged() { }
}

public class UILabel : UIWidget
{
    [SerializeField] string mText = string.Empty;

    public string text { get { return mText; } set { mText = value ?? string.Empty; } }
    public int lineWidth { get; set; }

    public override Vector2 relativeSize
    {
        get
        {
            if (mText.Length == 0) return Vector2.zero;
            // Size counts characters, widest line by line count, so "ab\ncde" gives (3, 2); NGUI
            // measures with the label's font.
            string[] lines = mText.Split('\n');
            int widest = 0;
            foreach (string line in lines) if (line.Length > widest) widest = line.Length;
            return new Vector2(widest, lines.Length);
        }
    }
}

public class UIAtlas : MonoBehaviour
{
}

public class UISprite : UIWidget
{
    [SerializeField] string mSpriteName = string.Empty;
    [SerializeField] float mFillAmount = 1f;
    public UIAtlas atlas { get; set; }

    public string spriteName { get { return mSpriteName; } set { mSpriteName = value; } }
    public float fillAmount { get { return mFillAmount; } set { mFillAmount = Mathf.Clamp01(value); } }
}

public class UISlicedSprite : UISprite
{
}

public class UITexture : UIWidget
{
    public Texture mainTexture;
}
