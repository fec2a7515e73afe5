/*
 * Fills this grid's icon labels once, in Awake, with their localized names from the ErrorCodes
 * text table.
 */
using UnityEngine;

public class UIgridFirstIcon : MonoBehaviour {

    public UILabel exitDungeonLabel;
    public UILabel hotActivtyLabel;
    public UILabel rewardLabel;
    public UILabel soulfactoryLabel;
    public UILabel btnFightRankLabel;
    public UILabel mysteryShopBtn;
    public UILabel contestFixturesLabel;

    //国家防御战
    public UILabel countryDefenceLabel;
    public UILabel countryScoreRankLabel;

    //ib
    public UILabel IbVipScaleLabel;

    //跨服活动
    public UILabel CrossServerLabel;



    void Awake()
    {
        // Every label field must be assigned. The first unassigned one throws here, and the labels
        // after it keep their previous text.
        exitDungeonLabel.text = ErrorCodes.GetText(ErrorCodes.ICON_NAME_EXIT_DUNGEON);
        hotActivtyLabel.text = ErrorCodes.GetText(ErrorCodes.ICON_NAME_HOT_ACTIVTY);
        rewardLabel.text = ErrorCodes.GetText(ErrorCodes.ICON_NAME_REWARD);
        soulfactoryLabel.text = ErrorCodes.GetText(ErrorCodes.ICON_NAME_SOUL_FACTORY);
        btnFightRankLabel.text = ErrorCodes.GetText(ErrorCodes.ICON_NAME_BTN_FIGHT_RANK);
        mysteryShopBtn.text = ErrorCodes.GetText(ErrorCodes.ICON_NAME_MYSTERY_SHOP_BTN);
        contestFixturesLabel.text = ErrorCodes.GetText(ErrorCodes.ICON_NAME_CONTEST_FIXTURES);
        countryDefenceLabel.text = ErrorCodes.GetText(ErrorCodes.ICON_NAME_COUNTRY_DEFENCE);
        countryScoreRankLabel.text = ErrorCodes.GetText(ErrorCodes.ICON_NAME_COUNTRY_SCORE_RANK);
        IbVipScaleLabel.text = ErrorCodes.GetText(ErrorCodes.ICON_NAME_IB_VIP_SCALE_RANK);

        CrossServerLabel.text = ErrorCodes.GetText(ErrorCodes.ICON_NAME_CROSS_SERVER);
    }
}
