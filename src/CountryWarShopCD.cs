using UnityEngine;

/// <summary>
/// The count-down before the war or melee shop sells again; it hides itself at the end.
/// </summary>
public class CountryWarShopCD : MonoBehaviour
{
    public UILabel cdLabel;

    private CDObject cd;

    void OnEnable()
    {
        cd = new CDObject(World.IsCountryMelee() ? MainPlayer.Instance.countryMeleeItemCD.cd : MainPlayer.Instance.countryWarShopItemCD.cd);
    }

    void Update()
    {
        cdLabel.text = XYTime.GetCountDownMinuteStr((uint)cd.remainSecond);
        if (cd.remainSecond <= 0)
        {
            gameObject.SetActive(false);
        }
    }
}
