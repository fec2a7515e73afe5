using UnityEngine;

/// <summary>
/// A button that can be turned off: off, it takes no presses and shows its grey sprite.
/// </summary>
public class DisAbleButton : MonoBehaviour
{
    public UISprite background;
    public string normalSprite;
    public string disabledSprite;

    public bool isEnabled = true;

    public void SetEnabled(bool enable)
    {
        isEnabled = enable;
        GetComponent<BoxCollider>().enabled = enable;
        background.spriteName = enable ? normalSprite : disabledSprite;
    }
}
