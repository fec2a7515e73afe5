/*
 * Quick level-up panel for one book in the player's SkyBookStore. On enable it subscribes to
 * OnSkyChangedEvent and shows the first filled store entry, or placeholder text when there is
 * none; on disable it unsubscribes. When the store changes, it redraws the entry with the same
 * index as the shown one, or the first filled entry if nothing was shown. OnLevelUpClick checks
 * the selection, the max level and the money before sending the quick level-up request for the
 * held index.
 */
using UnityEngine;

class SkyBookQuickLevelup : MonoBehaviour
{
	
	public static SkyBookQuickLevelup instance;
	ClientSkyBookWithIndex _skyBookWith;
	public SealedBookItem item;
	public UILabel NameLabel;
	public UILabel EffectLabel;
	public UILabel PriceLabel;
	public UILabel ExpLabel;
	
    void Awake()
    {
        instance = this;
    }
    void OnDestroy()
    {
        instance = null;
    }
	
	/// <summary>
	/// Added here and removed in OnDisable, so enabling the panel again does not stack a second
	/// handler.
	/// </summary>
	void OnEnable()
	{
		MainPlayer.Instance.OnSkyChangedEvent += OnSkyChanged;
		ClientSkyBookWithIndex[] arr = MainPlayer.Instance.SkyBookStore;
		// The first non-null entry wins, and the early return skips the placeholder setup below.
		for (int i = 0, end = arr.Length; i < end; i++)
		{
			if (arr[i].skybook != null)
			{
				SetSkybookInfo(arr[i]);
				return;
			}
		}
		
		item.SetInfoNone();
		
		NameLabel.text = ErrorCodes.GetText(ErrorCodes.COMMON_NONE);
		NameLabel.color = ItemReference.GetColorByQuality((int)DropQuality.WHITE);		
		
		EffectLabel.text = "[E1E2A5]" + ErrorCodes.GetText(ErrorCodes.SKY_BOOK_CUR_EFFECT) + "：[-][00FF00]" + ErrorCodes.GetText(ErrorCodes.COMMON_NONE);
		EffectLabel.text += "";
		ExpLabel.text = "[FFFF00]" + ErrorCodes.GetText(ErrorCodes.SKY_BOOK_CUR_EXP) + "：[-]" + ErrorCodes.GetText(ErrorCodes.COMMON_NONE);
		PriceLabel.text  = "[FFFF00]" + ErrorCodes.GetText(ErrorCodes.SKY_BOOK_QUICK_LEVEL_NEEDPRICE) + "：0[-]";
		
		// A null book with index -1 marks "nothing selected"; OnSkyChanged then takes the first
		// filled entry.
		_skyBookWith.skybook = null;
		_skyBookWith.index = -1;
	}

    void OnDisable()
    {
		MainPlayer.Instance.OnSkyChangedEvent -= OnSkyChanged;
    }
	
	private void OnSkyChanged()
	{
		ClientSkyBookWithIndex[] arr = MainPlayer.Instance.SkyBookStore;
		for (int i = 0, end = arr.Length; i < end; i++)
		{
			if (arr[i].skybook != null)
			{
				// Redraws only when nothing is selected or an entry carries the selected index. If
				// that index is no longer filled, the panel keeps its old content.
				if (_skyBookWith.skybook == null || _skyBookWith.index == arr[i].index)
				{
					// The prompt appears only when a book was already shown, and it is built from
					// _skyBookWith before SetSkybookInfo replaces it.
					if (_skyBookWith.skybook != null)
					{
						string color  = ItemReference.GetColorStrByQulity(_skyBookWith.skybook.Prop.Quality);
						string name = _skyBookWith.skybook.Prop.Name + "[-]";
						string txt = string.Format(ErrorCodes.GetText(ErrorCodes.SKY_BOOK_QUICK_LEVELUP), color+name,  _skyBookWith.skybook.level);
						GameMessgeUI.ShowGamePromptInfo(txt, GameMessgeUI.EnumGamePromptType.EnumGamePromptType_Exp, 1.0f);
					}
					SetSkybookInfo(arr[i]);
					return;
				}

			}
		}
	}
	
	/// <summary>
	/// Same description rules as SealedTip.SetInfo, split over the effect and exp labels, plus the
	/// cost from GetMoneyLevelUpNeed. A null book leaves every label unchanged.
	/// </summary>
	public void SetSkybookInfo(ClientSkyBookWithIndex skyBookWith)
	{
		_skyBookWith = skyBookWith;
		if (_skyBookWith.skybook != null)
		{
			item.SetInfoTip(skyBookWith);
			NameLabel.text = skyBookWith.skybook.Prop.Name  + " Lv" + skyBookWith.skybook.level;
			NameLabel.color = ItemReference.GetColorByQuality(skyBookWith.skybook.Prop.Quality);
			
			EffectLabel.text = "[E1E2A5]" + ErrorCodes.GetText(ErrorCodes.SKY_BOOK_CUR_EFFECT) + "：[-][00FF00]";
			if (skyBookWith.skybook.Prop.EffectDictConfig.ContainsKey(skyBookWith.skybook.level))
			{
				var curEffectConfigs = skyBookWith.skybook.Prop.EffectDictConfig[skyBookWith.skybook.level];
				for (int i = 0; i < curEffectConfigs.Count; i++)
				{
					EffectLabel.text += HoldEffect.GetDisplayCaption(curEffectConfigs[i].funcid) + ErrorCodes.GetText(ErrorCodes.SKY_BOOK_ADDITION_ADD) + curEffectConfigs[i].p1; ;
					EffectLabel.text += "\n" + "         ";
				}
				EffectLabel.text += "[-]";
			}
			else
			{
				EffectLabel.text += ErrorCodes.GetText(ErrorCodes.COMMON_NONE);
				EffectLabel.text += "\n";
				EffectLabel.text += "[-]";
			}
			EffectLabel.text += "\n";
			if (skyBookWith.skybook.Prop.EffectDictConfig.ContainsKey(skyBookWith.skybook.level + 1))
			{
				EffectLabel.text += "[E1E2A5]" + ErrorCodes.GetText(ErrorCodes.SKY_BOOK_NEXT_LEVEL) + "：[-][FFFF00]";
				var nextEffectConfigs = skyBookWith.skybook.Prop.EffectDictConfig[skyBookWith.skybook.level + 1];
				for (int i = 0; i < nextEffectConfigs.Count; i++)
				{
					EffectLabel.text += HoldEffect.GetDisplayCaption(nextEffectConfigs[i].funcid) + ErrorCodes.GetText(ErrorCodes.SKY_BOOK_ADDITION_ADD) + nextEffectConfigs[i].p1; ;
					EffectLabel.text += "\n" + "         ";
				}
				EffectLabel.text += "[-]";
			}
			EffectLabel.text += "\n";
			
			ExpLabel.text = "[FFFF00]" + ErrorCodes.GetText(ErrorCodes.SKY_BOOK_CUR_EXP) + "：[-]";
			// Keeps the LevelConf index in range: a negative level, a null table or a level past
			// the end shows "exp/0".
			if (skyBookWith.skybook.level < 0 || skyBookWith.skybook.Prop.LevelConf == null || skyBookWith.skybook.level >= skyBookWith.skybook.Prop.LevelConf.Length)
			{
				ExpLabel.text += skyBookWith.skybook.exp + "/0";
			}
			else
			{
				if (skyBookWith.skybook.level >= skyBookWith.skybook.Prop.MaxLevel)
				{
					ExpLabel.text += "--/" + skyBookWith.skybook.Prop.LevelConf[skyBookWith.skybook.level].needexp;
				}
				else
				{
					ExpLabel.text += skyBookWith.skybook.exp + "/" + skyBookWith.skybook.Prop.LevelConf[skyBookWith.skybook.level].needexp;
				}
			}
			ExpLabel.text += "\n";
			
			PriceLabel.text = "[FFFF00]" + ErrorCodes.GetText(ErrorCodes.SKY_BOOK_QUICK_LEVEL_NEEDPRICE) + "：[-]";
			PriceLabel.text += skyBookWith.skybook.GetMoneyLevelUpNeed();
		}
	}

	private void OnLevelUpClick()
	{
		if (_skyBookWith.skybook == null)
		{
			GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.SKY_BOOK_NOT_SELECTED), false, 0, 40, 1.5f);
			return;
		}
		// The max-level check comes before the money check, so a maxed book gets that message even
		// when money is short.
		if (_skyBookWith.skybook.Prop.MaxLevel <= _skyBookWith.skybook.level)
		{
			GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.SKY_BOOK_NOT_EAT), false, 0, 40, 1.5f);
			return;
		}
		if (!MainPlayer.Instance.MoneyIsEnough(_skyBookWith.skybook.GetMoneyLevelUpNeed()))
		{
			GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.COMMON_NOT_ENOUGH_MONEY), false, 0, 40, 1.5f);
			return;
		}
		// Only sends the request; the panel is redrawn by OnSkyChanged, not here.
		MainPlayer.Instance.QuickLevelupSkyBook(_skyBookWith.index);
	}		
	
}
