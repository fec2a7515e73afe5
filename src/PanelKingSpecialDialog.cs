/*
 * One confirmation dialog shared by the king's special actions: sending a gift, publishing a task,
 * changing attire, border alert and banning a player from chat. Show stores the chosen action in a
 * static field and activates the object. OnEnable reads that field to pick a layout and fill the
 * texts, and SureClick reads it again to check the daily limit and send the matching request.
 * Non-kings only get a prompt, and the dialog stays closed.
 */
using UnityEngine;

public class PanelKingSpecialDialog : MonoBehaviour
{
    public UILabel titleLabel;
    public UILabel content1Label;
    public UILabel content2Label;
    public UILabel forbidLabel;
    public UILabel remainLabel;
    public UIInput input;
    public GameObject style1;
    public GameObject style2;

    /// <summary>
    /// Static, so the action is shared across instances and survives the object being hidden; Show
    /// must set it before activation.
    /// </summary>
    private static KingSpecialEnum _kingSpecialEnum;
    // Use this for initialization
    void Start()
    {
        titleLabel.text = ErrorCodes.GetText(ErrorCodes.COUNTRY_KING_SEND_GIFT_TITLE);
    }

    void OnEnable()
    {
        // Only the ban action uses the second layout with the name input; every other action uses
        // the first.
        if (_kingSpecialEnum == KingSpecialEnum.ForbidSpeak)
        {
            style1.SetActive(false);
            style2.SetActive(true);
        }
        else
        {
            style1.SetActive(true);
            style2.SetActive(false);
        }


        // The count variables declared in the SendGift case belong to the whole switch and are
        // reused by later cases, each of which assigns them before use. Remaining is the maximum
        // minus the used count, e.g. a maximum of 5 with 2 used shows 3 of 5.
        switch (_kingSpecialEnum)
        {
            case KingSpecialEnum.SendGift:
                content1Label.text = ErrorCodes.GetText(ErrorCodes.COUNTRY_KING_SEND_GIFT_PROMPT);
                int enterCount = MainPlayer.Instance.GetCountryEnterCount(ActivityEnterNumType.KING_SEND_GIFT);
                int remainCount = MiscCountryConfig.SendGiftMaxCount - enterCount;
                content2Label.text = ErrorCodes.GetTextFormat(ErrorCodes.COUNTRY_KING_SEND_GIFT_REMAIN_TIMES,
                                remainCount, MiscCountryConfig.SendGiftMaxCount);
                break;

            case KingSpecialEnum.PublishTask:
                content1Label.text = ErrorCodes.GetText(ErrorCodes.COUNTRY_KING_SEND_TASK_PROMPT);
                enterCount = MainPlayer.Instance.GetCountryEnterCount(ActivityEnterNumType.KING_PUBLISH_TASK);
                remainCount = MiscCountryConfig.PublishTaskMaxCount - enterCount;
                content2Label.text = ErrorCodes.GetTextFormat(ErrorCodes.COUNTRY_KING_SEND_GIFT_REMAIN_TIMES,
                                remainCount, MiscCountryConfig.PublishTaskMaxCount);
                break;
            // The attire action has no daily count; both lines are fixed texts.
            case KingSpecialEnum.KingApprid:
                content1Label.text = ErrorCodes.GetText(ErrorCodes.COUNTRY_KING_CLOTHES_PROMPT);
                content2Label.text = ErrorCodes.GetText(ErrorCodes.COUNTRY_KING_CLOTHES_PROMPT_REVERT);
                break;

            case KingSpecialEnum.BorderAlert:
                content1Label.text = ErrorCodes.GetText(ErrorCodes.COUNTRY_KING_BORDER_ALERT_PROMPT);
                enterCount = MainPlayer.Instance.GetCountryEnterCount(ActivityEnterNumType.BORDER_ALERT);
                remainCount = MiscCountryConfig.BorderAlertMaxCount - enterCount;
                content2Label.text = ErrorCodes.GetTextFormat(ErrorCodes.COUNTRY_KING_SEND_GIFT_REMAIN_TIMES,
                                remainCount, MiscCountryConfig.BorderAlertMaxCount);
                break;

            case KingSpecialEnum.ForbidSpeak:
                forbidLabel.text = ErrorCodes.GetText(ErrorCodes.COUNTRY_KING_FORBID_LABEL);
            
                input.SetDefaultText(ErrorCodes.GetText(ErrorCodes.COUNTRY_KING_INPUT_PLAYER_NAME_LABEL));
                enterCount = MainPlayer.Instance.GetCountryEnterCount(ActivityEnterNumType.FORBID);
                remainCount = MiscCountryConfig.ForbidMaxCount - enterCount;
                remainLabel.text = ErrorCodes.GetTextFormat(ErrorCodes.COUNTRY_KING_SEND_GIFT_REMAIN_TIMES,
                        remainCount, MiscCountryConfig.ForbidMaxCount);
                break;
        }
    }

    /// <summary>
    /// SetActive(true) runs OnEnable right away, so the action must be stored first for the texts
    /// to match it.
    /// </summary>
    public void Show(KingSpecialEnum kingSpecialEnum)
    {
        if (MainPlayer.Instance.IsKing)
        {
            _kingSpecialEnum = kingSpecialEnum;
            gameObject.SetActive(true);
        }
        else
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.COUNTRY_SPECIAL_PROMPT1, 
                false,
                0,
                40,
                1.5f);
        }
    }

    public void Close()
    {
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Each action is checked against its own limit before its request is sent.
    /// </summary>
    void SureClick()
    {
        switch (_kingSpecialEnum)
        {
            case KingSpecialEnum.SendGift:
                int enterCount = MainPlayer.Instance.GetCountryEnterCount(ActivityEnterNumType.KING_SEND_GIFT);
                // The check is strict: with a maximum of 3, a fourth use is refused with a prompt.
                if (enterCount < MiscCountryConfig.SendGiftMaxCount)
                {
                    MainPlayer.Instance.KingSendGift();
                    // After a request is sent, the country window closes and the king effect plays
                    // on the main screen.
                    CountryUI.CloseUI();
                    MianFaceUI.instance_.PlayKingSpecialEffect();
                }
                else
                {
                    GameMessgeUI.ShowPrompt(ErrorCodes.COUNTRY_KING_SEND_GIFT_REMAIN_ZERO,
                        false,
                        0,
                        40,
                        1.5f);
                }
                break;

            case KingSpecialEnum.PublishTask:
                enterCount = MainPlayer.Instance.GetCountryEnterCount(ActivityEnterNumType.KING_PUBLISH_TASK);
                if (enterCount < MiscCountryConfig.PublishTaskMaxCount)
                {
                    MainPlayer.Instance.CountryPublishTask();
                    CountryUI.CloseUI();
                    MianFaceUI.instance_.PlayKingSpecialEffect();
                }
                else
                {
                    GameMessgeUI.ShowPrompt(ErrorCodes.COUNTRY_KING_PUBLISH_TASK_REMAIN_ZERO,
                        false,
                        0,
                        40,
                        1.5f);
                }
                break;

            case KingSpecialEnum.KingApprid:
                    // Sent without a local count check.
                    MainPlayer.Instance.RequestKingChangeAttired();
                break;

            case KingSpecialEnum.BorderAlert:
                // While the player is in the initial camp nothing is sent, and the dialog still closes.
                if (MainPlayer.Instance.Camp != CampType.BORN)
                {
                    enterCount = MainPlayer.Instance.GetCountryEnterCount(ActivityEnterNumType.BORDER_ALERT);
                    if (enterCount < MiscCountryConfig.BorderAlertMaxCount)
                    {
                        string msg = Global.config.client_strings.CountryDeclareWarHint;
                        string camp1Msg = GlobalFun.GetSpecielCampName(MainPlayer.Instance.Camp);
                        msg = string.Format(msg, camp1Msg);
                        // The declaration targets the player's own camp, and its message is
                        // formatted with only the own camp name.
                        MainPlayer.Instance.CountryDeclareWar(MainPlayer.Instance.Camp, msg);
                        CountryUI.CloseUI();
                        MianFaceUI.instance_.PlayKingSpecialEffect();
                    }
                    else
                    {
                        GameMessgeUI.ShowPrompt(ErrorCodes.COUNTRY_KING_BORDER_ALERT_REMAIN_ZERO,
                            false,
                            0,
                            40,
                            1.5f);
                    }
                }
                break;

            case KingSpecialEnum.ForbidSpeak:
                // An empty name gets a prompt instead of a request.
                if (!string.IsNullOrEmpty(input.text))
                {
                    MainPlayer.Instance.CountryDisableChat(-1, input.text);
                }
                else
                {
                    GameMessgeUI.ShowPrompt(ErrorCodes.COUNTRY_SPECIAL_INPUT_NAME_PROMPT,
                    false,
                    0,
                    40,
                    1.5f);
                }
                
                break;
        }

        // Runs for every action, including refused ones, so the player has to reopen the dialog
        // through Show to try again.
        Close();
    }
}
