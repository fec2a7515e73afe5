/*
 * Lets the player pick one of the two other camps and sends a war declaration against it with a
 * formatted message.
 */
using UnityEngine;

public class PanelDeclareWar : MonoBehaviour {
    public UILabel contentLabel;
    public UILabel camp1Label;
    public UILabel camp2Label;

    int declareCamp;
    int[] camps = new int[2]; 
	// Use this for initialization
	void Start () {
        int index = 0;
        int arrayIndex = 0;
        // Collects the camp ids 0 to 2 other than the player's own: a player in camp 1 gets 0 and
        // 2.
        for (; index <= 2; index++)
        {
            if (MainPlayer.Instance.Camp != index)
            {
                camps[arrayIndex++] = index;
            }
        }

        camp1Label.text = GlobalFun.GetSpecielCampName(camps[0]);
        camp2Label.text = GlobalFun.GetSpecielCampName(camps[1]);
	}

    void Close()
    {
        gameObject.SetActive(false);
    }

    string GetDeclareMsg()
    {
        string ret = Global.config.client_strings.CountryDeclareWarHint;
        string camp1Msg = GlobalFun.GetSpecielCampName(MainPlayer.Instance.Camp);
        string camp2Msg = GlobalFun.GetSpecielCampName(declareCamp);
        // The hint string takes the player's camp name as its first argument and the target camp's
        // name as its second.
        ret = string.Format(ret, camp1Msg, camp2Msg);
        return ret;
    }

    void Camp1Click()
    {
        Hide();
        // declareCamp is set before GetDeclareMsg is called, because the message reads it for the
        // target camp name.
        declareCamp = camps[0];
        MainPlayer.Instance.CountryDeclareWar(declareCamp, GetDeclareMsg());
    }

    void Camp2Click()
    {
        Hide();
        declareCamp = camps[1];
        MainPlayer.Instance.CountryDeclareWar(declareCamp, GetDeclareMsg());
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
