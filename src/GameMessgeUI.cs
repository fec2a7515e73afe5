using UnityEngine;

/// <summary>
/// The message layer over the game: the prompt line, the game prompts (gains and losses), system
/// messages, the fight value change, the item effect and the loading veil. Each shows for its time
/// and then hides.
/// </summary>
public class GameMessgeUI : MonoBehaviour
{
    public enum EnumGamePromptType
    {
        EnumGamePromptType_Exp,
        EnumGamePromptType_Money,
        EnumGamePromptType_Honor,
        EnumGamePromptType_HpBottle,
        EnumGamePromptType_MilitrayOrder,
        EnumGamePromptType_Reputation,
    }

    public UILabel promptLabel;
    public UILabel gamePromptLabel;
    public UILabel systemMsgLabel;
    public UILabel fightValueLabel;
    public GameObject getItemEffect;
    public GameObject loading;

    private float promptEnd;
    private float gamePromptEnd;
    private float systemMsgEnd;
    private float fightValueEnd;
    private float itemEffectEnd;

    private static GameMessgeUI Instance
    {
        get
        {
            GameObject go = WindowControl.ShowWindowWithCheckCoExist((int)WindowControl.Win_ID.GameMessgeUI, false, false, true);
            return go.GetComponent<GameMessgeUI>();
        }
    }

    void Awake()
    {
        promptLabel.gameObject.SetActive(false);
        gamePromptLabel.gameObject.SetActive(false);
        systemMsgLabel.gameObject.SetActive(false);
        fightValueLabel.gameObject.SetActive(false);
        getItemEffect.SetActive(false);
        loading.SetActive(false);
    }

    void Update()
    {
        float now = Time.time;
        Expire(promptLabel.gameObject, promptEnd, now);
        Expire(gamePromptLabel.gameObject, gamePromptEnd, now);
        Expire(systemMsgLabel.gameObject, systemMsgEnd, now);
        Expire(fightValueLabel.gameObject, fightValueEnd, now);
        Expire(getItemEffect, itemEffectEnd, now);
    }

    private static void Expire(GameObject go, float end, float now)
    {
        if (go.activeSelf && now >= end)
        {
            go.SetActive(false);
        }
    }

    private static float Show(UILabel label, string text, float seconds)
    {
        label.text = text;
        label.gameObject.SetActive(true);
        return Time.time + seconds;
    }

    /// <summary>
    /// Shows a prompt for its time. An appended prompt goes on a new line below the one showing;
    /// offsetY moves the line and fontSize sets its size.
    /// </summary>
    public static void ShowPrompt(string text, bool append = false, int offsetY = 0, int fontSize = 40, float seconds = 1.5f)
    {
        GameMessgeUI ui = Instance;
        if (append && ui.promptLabel.gameObject.activeSelf)
        {
            text = ui.promptLabel.text + "\n" + text;
        }
        ui.promptLabel.transform.localPosition = new Vector3(0, offsetY, 0);
        ui.promptLabel.transform.localScale = new Vector3(fontSize, fontSize, 1);
        ui.promptEnd = Show(ui.promptLabel, text, seconds);
    }

    /// <summary>
    /// The prompt of a result code; a code that is OK shows nothing.
    /// </summary>
    public static void ShowPrompt(int code, bool append = false, int offsetY = 0, int fontSize = 40, float seconds = 1.5f)
    {
        if (ErrorCodes.IsOK(code))
        {
            return;
        }
        ShowPrompt(ErrorCodes.GetText(code), append, offsetY, fontSize, seconds);
    }

    public static void ShowGamePromptInfo(string text, EnumGamePromptType type, float seconds = 1.5f)
    {
        GameMessgeUI ui = Instance;
        ui.gamePromptEnd = Show(ui.gamePromptLabel, text, seconds);
    }

    /// <summary>
    /// A system message, shown once for each of times.
    /// </summary>
    public static void ShowSystemMsg(string message, string title, int times)
    {
        GameMessgeUI ui = Instance;
        string text = string.IsNullOrEmpty(title) ? message : title + " " + message;
        ui.systemMsgEnd = Show(ui.systemMsgLabel, text, 5f * (times > 0 ? times : 1));
    }

    public static void ShowFightValueChanged(int oldValue, int newValue)
    {
        GameMessgeUI ui = Instance;
        int change = newValue - oldValue;
        ui.fightValueEnd = Show(ui.fightValueLabel, newValue + (change >= 0 ? " +" : " ") + change, 2f);
    }

    public static void ShowGetItemEffect()
    {
        GameMessgeUI ui = Instance;
        ui.getItemEffect.SetActive(true);
        ui.itemEffectEnd = Time.time + 1f;
    }

    /// <summary>
    /// Shows or hides the loading veil; a masked veil also takes the touches.
    /// </summary>
    public static void DoLoading(bool show, bool mask, int seconds = 0)
    {
        GameMessgeUI ui = Instance;
        ui.loading.SetActive(show);
        Collider collider = ui.loading.GetComponent<BoxCollider>();
        collider.enabled = mask;
    }

    /// <summary>
    /// Offers the recharge window when the player lacks gold.
    /// </summary>
    public static void ShowAskRecharge()
    {
        CommonMsgBoxUI.CreateCommonMsgBox(OnAskRecharge, ErrorCodes.GetText(ErrorCodes.COMMON_ASK_RECHARGE_TITLE),
            ErrorCodes.GetText(ErrorCodes.COMMON_ASK_RECHARGE), ErrorCodes.GetText(ErrorCodes.COMMON_RECHARGE),
            ErrorCodes.GetText(ErrorCodes.COMMON_CANCEL));
    }

    private static void OnAskRecharge(CommonMsgBoxUI.CommonMsg msg)
    {
        if (msg.ct_ == CommonMsgBoxUI.ClickType.First)
        {
            RechargeView.OpenRechargeView();
        }
    }
}
