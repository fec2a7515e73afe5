// Stand-in for the NGUI widget library's controls: buttons that can be turned off, checkboxes that
// uncheck their radio siblings and send their functionName to their eventReceiver, inputs, sliders.
using UnityEngine;

public class UIImageButton : MonoBehaviour
{
    public UISprite target;
    public string normalSprite;
    public string disabledSprite;
    [SerializeField] bool mEnabled = true;

    public bool isEnabled
    {
        get { return mEnabled; }
        set
        {
            mEnabled = value;
            Collider col = collider;
            if (col != null) col.enabled = value;
            if (target != null) target.spriteName = value ? normalSprite : disabledSprite;
        }
    }
}

public class UICheckbox : MonoBehaviour
{
    public UISprite checkSprite;
    public bool startsChecked = true;
    public Transform radioButtonRoot;
    public bool optionCanBeNone;
    public GameObject eventReceiver;
    public string functionName = "OnActivate";
    [SerializeField] bool mChecked;
    bool mStarted;

    public bool isChecked
    {
        get { return mChecked; }
        set { if (radioButtonRoot == null || value || optionCanBeNone || !mStarted) Set(value); }
    }

    void Start()
    {
        if (!mStarted)
        {
            // As the widget does, the starting state is always announced, even when unchanged.
            mChecked = !startsChecked;
            Set(startsChecked);
        }
    }

    void OnClick()
    {
        if (enabled) isChecked = !isChecked;
    }

    public void Set(bool state)
    {
        mStarted = true;
        if (mChecked == state) return;
        if (radioButtonRoot != null && state)
        {
            foreach (UICheckbox other in radioButtonRoot.GetComponentsInChildren<UICheckbox>(true))
                if (other != this && other.mChecked) other.Set(false);
        }
        mChecked = state;
        if (checkSprite != null) checkSprite.alpha = state ? 1f : 0f;
        if (eventReceiver != null && !string.IsNullOrEmpty(functionName))
            eventReceiver.SendMessage(functionName, mChecked, SendMessageOptions.DontRequireReceiver);
        SendMessage("OnActivate", mChecked, SendMessageOptions.DontRequireReceiver);
    }
}

/// <summary>Shows its target while the checkbox on the same object is checked.</summary>
public class UICheckboxControlledObject : MonoBehaviour
{
    public GameObject target;
    public bool inverse;

    void OnActivate(bool isActive)
    {
        if (target != null) target.SetActive(inverse ? !isActive : isActive);
    }
}

public class UIInput : MonoBehaviour
{
    public UILabel label;
    [SerializeField] string mText = string.Empty;
    [SerializeField] string mDefaultText = string.Empty;

    public string text
    {
        get { return mText; }
        set
        {
            mText = value ?? string.Empty;
            if (label != null) label.text = mText.Length == 0 ? mDefaultText : mText;
        }
    }

    public string defaultText { get { return mDefaultText; } }

    /// <summary>The game's addition: the text shown while the input is empty.</summary>
    public void SetDefaultText(string value)
    {
        mDefaultText = value ?? string.Empty;
        text = mText;
    }
}

public class UISlider : MonoBehaviour
{
    [SerializeField] float mValue = 1f;

    public float sliderValue { get { return mValue; } set { mValue = Mathf.Clamp01(value); } }
}
