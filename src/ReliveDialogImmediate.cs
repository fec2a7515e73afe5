/*
 * Shows a revival dialog with two countdowns. One is the normal revival timer, which revives the
 * player in town when it ends. The other is a cooldown that keeps the paid revive button disabled.
 * OpenUI shows the window and SetUI creates both countdowns. During in-game play, the dialog hides
 * itself when the player's death state changes to alive.
 */
using UnityEngine;

public class ReliveDialogImmediate : MonoBehaviour {
	public UILabel lblReliveTime;
	public UILabel lblYuanBaoCD;
	public UILabel lblYuanBaoCost;
	
	public UIImageButton btnRelive;
	
	CDObject yuanBaoCD = null;
	CDObject reliveCD = null;
	int yuanbaoCost = 0;
	
	void Awake()
	{
		MainPlayer.OnEvent_MainPlayerDeadStateChanged += OnDieLive;
	}
	
	void OnDestroy()
	{
		MainPlayer.OnEvent_MainPlayerDeadStateChanged -= OnDieLive;
	}
	
	public static void OpenUI()
	{
		GameObject go = WindowControl.ShowWindowWithCheckCoExist((int)WindowControl.Win_ID.ReliveDialogImmediate,true,true,true);
		ReliveDialogImmediate dialog = go.GetComponent<ReliveDialogImmediate>();
		
		// The second call in country melee replaces both countdowns, so the relive timer restarts
		// with the player's remaining cooldown.
		dialog.SetUI(0,World.currentMap.ReliveCost );
		if (World.IsCountryMelee())
		{
			dialog.SetUI(MainPlayer.Instance.countryMeleeYuanBaoCD.remainSecond, World.currentMap.ReliveCost);
		}
	}
	
	public void SetUI(int yuanBaoUseCD, int yuanBaoCost)
	{
		yuanbaoCost = yuanBaoCost;
		lblYuanBaoCost.text = yuanBaoCost.ToString();
		
		// Without a map no countdowns exist; Update then leaves the button enabled and never
		// triggers the town revival.
		if(World.currentMap != null)
		{
			reliveCD = new CDObject(World.currentMap.ReliveCountDown);
			yuanBaoCD = new CDObject(yuanBaoUseCD);
		}
	}
	
	void Update()
	{
		// The refresh runs only on frames when OperateCD.IsOperate allows this key.
		if ( !OperateCD.IsOperate("ReliveImmediCD"))
			return;
		
		if(yuanBaoCD != null && yuanBaoCD.remainSecond > 0)
		{
			lblYuanBaoCD.text = ErrorCodes.GetTextFormat(ErrorCodes.COMMON_REMAIN_TIME, yuanBaoCD.remainSecond.ToString());
			btnRelive.isEnabled = false ;
			lblYuanBaoCD.gameObject.SetActive(true);
		}
		else
		{
			btnRelive.isEnabled = true ;
			lblYuanBaoCD.gameObject.SetActive(false);
		}
		
		if(reliveCD != null && reliveCD.remainSecond > 0)
		{
			lblReliveTime.text = ErrorCodes.GetTextFormat(ErrorCodes.RELIVE_DIALOG_IMMEDIATE_TIME, reliveCD.remainSecond); 
		}
		else if(reliveCD != null)
		{
			// 普通复活, once: the countdown is dropped until the dialog is set up again.
			ReliveNormal();
			reliveCD = null;
		}
	}
	
	void OnRelive()
	{
		// Needs a finished cooldown and enough amount; the request is sent only in country melee.
		if(yuanBaoCD != null && yuanBaoCD.remainSecond <= 0)
		{
			if(MainPlayer.Instance.amount < yuanbaoCost)
			{
				GameMessgeUI.ShowPrompt(ErrorCodes.COMMON_NOT_ENOUGH_AMOUNT, false, 0);
				return;
			}
			
			if(World.IsCountryMelee())
			{
				MainPlayer.Instance.ReqCountryMeleeRelive();
			}
		}
	}
	
	void ReliveNormal()
	{
		MainPlayer.Instance.ReliveOnTown();
	}
	
	#region dialog monitor
	public void OnDieLive(bool die)
	{
		if(!GameManager.isInGame)
			return;
		
		// Death notifications are ignored; only a change to alive closes the dialog.
		if(die)
		{
			return;
		}
		
		this.gameObject.SetActive(false);
	}
	#endregion
}
