/*
 * Main-screen overlay for country war that shows both crystals' health bars and the player's
 * score. Start subscribes and draws once; the crystal HP event redraws, and the war-end event
 * opens the result window.
 */
using UnityEngine;

public class MainFaceCountryWar : MonoBehaviour
{
    public UILabel nameLabel;
    public UISlider hpBarMy;
    public UISlider hpBarEnemy;
    public UILabel scoreLabel;
	// Use this for initialization
	void Start () {
        nameLabel.text = ErrorCodes.GetText(ErrorCodes.COUNTRY_WAR_CRYSTAL_TITLE_LABEL);
        MainPlayer.OnEventCountryWarCrystalHP += UpdateInfo;
        MainPlayer.OnEventCountryWarEnd += OnEventCountryWarEnd;
        UpdateInfo();
	}

    void OnDestroy()
    {
        MainPlayer.OnEventCountryWarCrystalHP -= UpdateInfo;
        MainPlayer.OnEventCountryWarEnd -= OnEventCountryWarEnd;
    }

    void UpdateInfo()
    {
        // Nothing is drawn until both crystal infos exist, so the bars keep their last values.
        if (MainPlayer.Instance.my_crystal_info == null || MainPlayer.Instance.enemy_crystal_info == null)
        {
            return;
        }

        // Casting to float keeps the ratio fractional: 750 of 1000 gives 0.75 instead of integer
        // 0.
        hpBarEnemy.sliderValue = (float)MainPlayer.Instance.enemy_crystal_info.cur_hp / (float)MainPlayer.Instance.enemy_crystal_info.total_hp;
        hpBarMy.sliderValue = (float)MainPlayer.Instance.my_crystal_info.cur_hp / (float)MainPlayer.Instance.my_crystal_info.total_hp;

        scoreLabel.text = ErrorCodes.GetTextFormat(ErrorCodes.COUNTRY_WAR_MY_SCORE, MainPlayer.Instance.country_war_my_score);
    }

    void OpenWarShop()
    {
        CountryWarShopUI.OpenUI();
    }

    private void OnEventCountryWarEnd()
    {
        CountryWarResult.OpenUI();
    }
}
