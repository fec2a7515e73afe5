using UnityEngine;

/// <summary>
/// A skill button of the main screen: hidden in a city, its icon by the soul the player has
/// turned into.
/// </summary>
public class MianFaceSkillCtrl : MonoBehaviour
{
    public int slot;
    public UISprite icon;

    public void ChangeBg(bool city)
    {
        icon.enabled = !city;
    }

    public void UpdateIcon()
    {
        icon.spriteName = "skill_" + (MainPlayer.Instance.MainSoul == null ? 0 : MainPlayer.Instance.MainSoul.refid) + "_" + slot;
    }
}
