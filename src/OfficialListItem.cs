/*
 * One row of the official list: the name in parentheses and the title looked up from the position
 * id. Both labels switch to a different color when the row belongs to the local player.
 */
using UnityEngine;

public class OfficialListItem : MonoBehaviour
{
    public UILabel nameLabel;
    public UILabel officerLabel;

    public void SetOfficial(OfficialPosition op)
    {
        nameLabel.text = ErrorCodes.GetTextFormat(ErrorCodes.COMMON_PARENTHESES_NAME_LABEL, op.name);
        officerLabel.text = MiscCountryConfig.GetOfficialName(op.op_id);

        Color color = new Color(0.1764706f, 0.10980392f, 0f);
        if (op.player_sn == MainPlayer.Instance.Sn)
        {
            color = new Color(1f, 0f, 0.14509805f);
        }

        nameLabel.color = color;
        officerLabel.color = color;
    }

    public void Show()
    {
        gameObject.SetActive(true);
    }

    public void Hide()
    {
        gameObject.SetActive(false);
    }
}
