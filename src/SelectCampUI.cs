/*
 * Camp choice window: Awake shows the reward amount from the config, and JoinCamp maps the clicked
 * one of four buttons to a camp value, sends a ChooseCamp packet, then hides the window.
 */
using UnityEngine;
using PrisaRen.Pilgrimage.BeeFramework;

public class SelectCampUI : MonoBehaviour
{
	
	public static SelectCampUI instance_ = null;
	
	public UILabel MoneyLabel;
	public DisAbleButton[] camps = new DisAbleButton[4];
	
	public static void OpenSelectCampUI()
	{
		WindowControl.ShowWindowWithCheckCoExist((int)CommonWindow.SelectCampUI, true, true, true);
	}
	
	// Use this for initialization
    void Awake()
    {
        instance_ = this;
		MoneyLabel.text = Global.config.choose_camp.amount_reward_count.ToString();
    }

    void OnDestroy()
    {
        instance_ = null;
    }
	
	void JoinCamp(GameObject camp)
	{
		// A current camp value at or below Camp_Elf shows the already-joined prompt and sends
		// nothing. The window closes in both cases.
		if(MainPlayer.Instance.Camp <= (int)PrisaRen.Pilgrimage.CommonDefine.Camp.Camp_Elf)
		{
			GameMessgeUI.ShowPrompt(string.Format(ErrorCodes.GetText(ErrorCodes.CAMP_JOINED_NOT_SELECT_OTHER_CAMP)), false, 0, 40, 1.5f);
		}
		else
		{
			// The using block disposes the packet once Send returns.
			using (MsgPacket.ChooseCamp c = new MsgPacket.ChooseCamp())
			{	
				int type = 0;
				if(camp == camps[0].gameObject)
				{
					type = (int)PrisaRen.Pilgrimage.CommonDefine.Camp.Camp_None;
				}
				else if(camp == camps[1].gameObject)
				{
					type = (int)PrisaRen.Pilgrimage.CommonDefine.Camp.Camp_Human;
				}
				else if(camp == camps[2].gameObject)                 
				{
					type = (int)PrisaRen.Pilgrimage.CommonDefine.Camp.Camp_Orc;
				}
				else
				{
					type = (int)PrisaRen.Pilgrimage.CommonDefine.Camp.Camp_Elf;
				}
				c.SetCamp(type);
				c.Send();
			}

		}
		close();	
	}
	
	void close()
	{
		gameObject.SetActive(false);
	}
	
}
