using UnityEngine;

/// <summary>
/// The attack button of the main screen; in a city its background shows the function menu's.
/// </summary>
public class MainFaceFuncBt : MonoBehaviour
{
    public UISprite background;

    public void ChangeBg(bool city)
    {
        background.spriteName = city ? "btn_func" : "btn_attack";
    }
}
