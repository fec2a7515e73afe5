/*
 * Shows the player's country melee score on the main screen. The score is set from the cached rank
 * in Awake and rewritten on each rank event; OpenWarShop opens the shop window.
 */
using UnityEngine;

public class MainFaceCountryMelee : MonoBehaviour
{
    public UILabel scoreLabel;

    void Awake()
    {
        scoreLabel.text = ErrorCodes.GetTextFormat(ErrorCodes.COUNTRY_WAR_MY_SCORE, MainPlayer.Instance.countryMeleeMyRank.score);
        MainPlayer.OnCountryMeleeMyRank += OnScore;
    }

    void OnDestroy()
    {
        MainPlayer.OnCountryMeleeMyRank -= OnScore;
    }

    private void OnScore(CountryMeleeMyRank info)
    {
        scoreLabel.text = ErrorCodes.GetTextFormat(ErrorCodes.COUNTRY_WAR_MY_SCORE, info.score);
    }

    void OpenWarShop()
    {
        CountryWarShopUI.OpenUI();
    }
}
