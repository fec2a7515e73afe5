/*
 * Shows a death dialog that offers a paid revival on the spot and a revival in town, with a
 * countdown that picks the town revival by itself. openReliveDialog shows the window, then gives
 * the death type to the instance registered in Awake and calls setDisplay. setDisplay stores the
 * start time that Update counts from. On a riding-dungeon map the cost comes from the player's
 * death count; on other maps it is the map's relive cost. setDisplay and OnHandleFirstButton use
 * this same rule.
 */
using UnityEngine;

public class ReliveDialog : MonoBehaviour {
	private static ReliveDialog instance_;
	
	public GameObject FirstButton;
	public GameObject SecondButton;
	
	public UILabel ReliveMoney;
	public UILabel TitleTime;
	
	public UILabel TilePrompt;
	public UILabel Context;
	
	private DeadType currentType;
	/// <summary>
	/// Zero means no countdown is running. The value is in GameTimer.mtime units, which Update
	/// divides by 1000 to get seconds.
	/// </summary>
	private int startDisplayTime = 0;
	
	void Awake()
	{
		instance_ = this;
		
		startDisplayTime = 0;
	}
	
	void OnDestroy()
	{
		instance_ = null;
	}
	
	public static void openReliveDialog(DeadType type)
	{
		WindowControl.ShowWindowWithCheckCoExist((int)WindowControl.Win_ID.ReliveDialog, true,true,true);
		// If no instance registered, the window shows without a death type or display.
		if(instance_ != null)
		{
			instance_.currentType = type;
			instance_.setDisplay();
		}
	}
	
	public void setDisplay()
	{
		startDisplayTime = GameTimer.mtime;
		
		if (MiscRidingProxy.IsRidingDungeon( World.currentMapRefid))
		{
			ReliveMoney.text = string.Format("{0}", MiscRidingProxy.GetReliveCost( MainPlayer.Instance.DeathCount));
		}
		else
		{
			ReliveMoney.text = string.Format ("{0}", World.currentMap.ReliveCost);
		}
		// With one option only the first button shows, centred at x 0. With two options the
		// buttons sit at -125 and 125 and share the first button's y and z.
		if(currentType == DeadType.DeadType_OneOption)
		{
			TilePrompt.text = string.Format(ErrorCodes.GetText(ErrorCodes.DUNGEON_DEFAULT_EXIT_BY_SECOND));
			Context.text = string.Format(ErrorCodes.GetText(ErrorCodes.DUNGEON_SPEND_AMOUNT_RELIVE), ReliveMoney.text);
			
			FirstButton.SetActive(true);
			SecondButton.SetActive(false);
			
			Vector3 pos = FirstButton.transform.localPosition;
			pos.x = 0;
			FirstButton.transform.localPosition = pos;
			
		}
		else
		{
			TilePrompt.text = string.Format(ErrorCodes.GetText(ErrorCodes.DUNGEON_DEFAULT_EXIT_BY_SECOND));
			if (MiscRidingProxy.IsRidingDungeon( World.currentMapRefid))
				Context.text =string.Format(ErrorCodes.GetText(ErrorCodes.DUNGEON_SPEND_AMOUNT_RELIVE), MiscRidingProxy.GetReliveCost( MainPlayer.Instance.DeathCount));
			else
				Context.text = string.Format(ErrorCodes.GetText(ErrorCodes.DUNGEON_SPEND_AMOUNT_RELIVE), World.currentMap.ReliveCost);
			
			FirstButton.SetActive(true);
			SecondButton.SetActive(true);
			
			Vector3 pos = FirstButton.transform.localPosition;
			pos.x = -125;
			FirstButton.transform.localPosition = pos;
			
			pos.x = 125;
			SecondButton.transform.localPosition = pos;
		}
	}
	
	// first button
	public void OnHandleFirstButton()
	{
		int cost = 0;
		if (MiscRidingProxy.IsRidingDungeon( World.currentMapRefid))
			cost = MiscRidingProxy.GetReliveCost( MainPlayer.Instance.DeathCount);
		else
			cost = World.currentMap.ReliveCost;
		if (MainPlayer.Instance.AmountIsEnough(cost))
		{
			// With edition type 2, the player first confirms the cost; revival and closing happen
			// only on the first choice.
			if (Global.edition_type == 2) {
				MainPlayer.Instance.CostAmountReconfirm(string.Empty, cost, delegate(CommonMsgBoxUI.CommonMsg om) {
					if (om.ct_ == CommonMsgBoxUI.ClickType.First) {
						MainPlayer.Instance.ReliveSitu();
						this.gameObject.SetActive( false);
					}
				});
			} else {
				MainPlayer.Instance.ReliveSitu();
				this.gameObject.SetActive( false);
			}
		}
		else
		{
			GameMessgeUI.ShowPrompt(ErrorCodes.COMMON_NOT_ENOUGH_AMOUNT, false, 0);
		}
	}
	
	// second button
	public void OnHandleSecondButton()
	{
		MainPlayer.Instance.ReliveOnTown();
		this.gameObject.SetActive(false);
	}
	
	void Update()
	{
		if(startDisplayTime != 0)
		{
			// Integer seconds left; for example, a countdown of 10 after 3500 elapsed gives 7. At
			// zero the timer is cleared before the town revival, so it fires once.
			int TimeUpdate = World.currentMap.ReliveCountDown - (GameTimer.mtime - startDisplayTime) / 1000;
			if(TimeUpdate > 0)
			{
				TitleTime.text = string.Format("{0}", World.currentMap.ReliveCountDown - (GameTimer.mtime - startDisplayTime)/1000);
			}
			else
			{
				startDisplayTime = 0;
				OnHandleSecondButton();
			}
		}
	}
}
