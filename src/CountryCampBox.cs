/*
 * Shows one camp in the camp battle status. SetCamp chooses the name sprite and background colour
 * for Shu, Wei or Wu and shows the win, lose or draw marker. It reads state, result, camp ids and
 * cd from MainPlayer.Instance.warSummary, so it may be called only while that summary exists, as
 * CampBattleStateView does on the summary event.
 */
using UnityEngine;

public class CountryCampBox : MonoBehaviour 
{
    public UISprite colorSprite = null;
    public UISprite wordSprite = null;
    public GameObject win = null;
    public GameObject lose = null;
    public GameObject draw = null;

	void Start () {
	
	}

    public void SetCamp(int camp)
    {
        // A camp value other than the three known ones leaves the name sprite unchanged.
        switch (camp)
        {
            case CampType.CAMP_TYPE_SHU:
                wordSprite.spriteName = "guojia_shu";
                break;
            case CampType.CAMP_TYPE_WEI:
                wordSprite.spriteName = "guojia_wei";
                break;
            case CampType.CAMP_TYPE_WU:
                wordSprite.spriteName = "guojia_wu";
                break;
        }
        // The grey background for a draw after the war replaces the camp colour in both boxes.
        if (MainPlayer.Instance.warSummary.warState == CountryWarLogInfo.WarState.WarEnd
           && MainPlayer.Instance.warSummary.warResult == CountryWarLogInfo.WarResult.Draw)
        {
            colorSprite.spriteName = "bg_pingpu_hui";
        }
        else
        {
            switch (camp)
            {
                case CampType.CAMP_TYPE_SHU:
                    colorSprite.spriteName = "bg_pingpu_lv";
                    break;
                case CampType.CAMP_TYPE_WEI:
                    colorSprite.spriteName = "bg_pingpu_huang";
                    break;
                case CampType.CAMP_TYPE_WU:
                    colorSprite.spriteName = "bg_pingpu_hong";
                    break;
            }      
        }

        // A cd of zero is taken as settled, and only then are result markers shown.
        bool bIsSettle = (MainPlayer.Instance.warSummary.cd == 0);

        // States other than these three, such as WarNone, match no case and leave the markers as
        // they were.
        switch (MainPlayer.Instance.warSummary.warState)
        {
            case CountryWarLogInfo.WarState.WarPre:
            case CountryWarLogInfo.WarState.Waring:
                win.SetActive(false);
                lose.SetActive(false);
                draw.SetActive(false);
                break;
            case CountryWarLogInfo.WarState.WarEnd:
                switch (MainPlayer.Instance.warSummary.warResult)
                {
                    case CountryWarLogInfo.WarResult.None:
                        draw.SetActive(false);
                        win.SetActive(false);
                        lose.SetActive(false);
                        break;
                    case CountryWarLogInfo.WarResult.Draw:
                        draw.SetActive(bIsSettle);
                        win.SetActive(false);
                        lose.SetActive(false);
                        break;
                    case CountryWarLogInfo.WarResult.Camp1:
                        // For a Camp1 result, the box whose camp equals camp1 shows win and any
                        // other box shows lose. For example, with camp1 Shu and cd 0, the Wei box
                        // shows lose.
                        win.SetActive(bIsSettle && camp == MainPlayer.Instance.warSummary.camp1);
                        lose.SetActive(bIsSettle && camp != MainPlayer.Instance.warSummary.camp1);
                        draw.SetActive(false);
                        break;
                    case CountryWarLogInfo.WarResult.Camp2:
                        win.SetActive(bIsSettle && camp == MainPlayer.Instance.warSummary.camp2);
                        lose.SetActive(bIsSettle && camp != MainPlayer.Instance.warSummary.camp2);
                        draw.SetActive(false);
                        break;
                }
                break;
        }
    }
}
