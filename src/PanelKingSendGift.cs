/*
 * King gift panel text: the title and prompt are set once in Start, and the remaining count is
 * recalculated on every showing, e.g. a maximum of 3 with 1 used shows 2 of 3.
 */
using UnityEngine;

public class PanelKingSendGift : MonoBehaviour {
    public UILabel titleLabel;
    public UILabel content1Label;
    public UILabel content2Label;
	// Use this for initialization
	void Start () {
        titleLabel.text = ErrorCodes.GetText(ErrorCodes.COUNTRY_KING_SEND_GIFT_TITLE);
        content1Label.text = ErrorCodes.GetText(ErrorCodes.COUNTRY_KING_SEND_GIFT_PROMPT);
	}

    void OnEnable()
    {
        int enterCount = MainPlayer.Instance.GetCountryEnterCount(ActivityEnterNumType.KING_SEND_GIFT);
        int remainCount = MiscCountryConfig.SendGiftMaxCount - enterCount;
        content2Label.text = ErrorCodes.GetTextFormat(ErrorCodes.COUNTRY_KING_SEND_GIFT_REMAIN_TIMES,
                        remainCount, MiscCountryConfig.SendGiftMaxCount);
    }

}
