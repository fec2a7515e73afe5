using UnityEngine;

/// <summary>
/// A team member's head on the main screen: name, level and health.
/// </summary>
public class TeamHeadUI : MonoBehaviour
{
    public UILabel nameLabel;
    public UILabel levelLabel;
    public UISprite head;
    public UISlider hpBar;

    public void setDisplayInfo(TeamMember member)
    {
        nameLabel.text = member.Name;
        levelLabel.text = member.Level.ToString();
        head.spriteName = ClientRole.HeadUIname(member.Occupation);
        hpBar.sliderValue = member.MaxHp > 0 ? (float)member.Hp / member.MaxHp : 1f;
    }
}
