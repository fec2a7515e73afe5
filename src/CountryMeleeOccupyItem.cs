/*
 * Shows one golem row: its name, the occupying camp's flag or a no-camp text, each camp's
 * percentage and the remaining percentage.
 */
using UnityEngine;

public class CountryMeleeOccupyItem : MonoBehaviour
{
    public UILabel lblGolem = null;
    public UISprite spCamp = null;
    public UILabel lblGotPoint = null;
    public UILabel lblRaminPoint = null;
    public UILabel lblCampNo = null;

    public void SetItem(string golemName, int camp, int shuP, int weiP, int wuP, int remainP)
    {
        lblGolem.text = golemName;

        // A negative camp hides the flag and shows the no-camp text.
        if (camp < 0)
        {
            spCamp.gameObject.SetActive(false);
            lblCampNo.text = ErrorCodes.GetText(ErrorCodes.COUNTRY_MELEE_OCCUPY_CAMP_NO);
        }
        else
        {
            spCamp.spriteName = GlobalFun.GetCampFlagIcon(camp);
            spCamp.gameObject.SetActive(true);
            lblCampNo.text = string.Empty;
        }

        // Each percentage is padded to width 3 so the columns line up: 5 becomes "  5%" and 100
        // becomes "100%".
        lblGotPoint.text = CampType.GetCampName(CampType.CAMP_TYPE_SHU) + shuP.ToString().PadLeft(3) + "% "
                         + CampType.GetCampName(CampType.CAMP_TYPE_WEI) + weiP.ToString().PadLeft(3) + "% "
                         + CampType.GetCampName(CampType.CAMP_TYPE_WU) + wuP.ToString().PadLeft(3) + "% ";
        lblRaminPoint.text = remainP.ToString() + "%";
    }
}
