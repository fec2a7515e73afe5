/*
 * Shows a pop-up tip for one sky book. SetInfo fills the name and a multi-line description from
 * the book's level, effect table, experience table and price, then chooses which action buttons
 * appear and where they sit. Show places the tip next to a world point without running past the
 * screen edges and sets the equip and lock labels. A click outside the box formed by the two
 * corner objects hides the tip. The button handlers send equip, store, fetch, lock or sell
 * requests for the index held since SetInfo, and each one closes the tip, so callers set itemType
 * and call SetInfo before Show.
 */
using UnityEngine;
using PrisaRen.Pilgrimage.CommonDefine;

public class SealedTip : MonoBehaviour
{
	
	/// <summary>
	/// Set in Awake, so it points at the most recently awoken tip.
	/// </summary>
	public static SealedTip instance;
	/// <summary>
	/// The world positions of topLeft and bottomRight bound the tip, both for the outside-click
	/// test and for the width and height properties.
	/// </summary>
	public GameObject topLeft;
	public GameObject bottomRight;
	public Camera uiCamera;
	public SealedBookItem item;
	public UILabel nameLabel;
	public UILabel contentLabel;
	public UILabel equipBtnLabel;
	public UILabel takeBtnLabel;
	public UILabel lockBtnLabel;
	public GameObject equipBtn;
	public GameObject sellBtn;
	public GameObject takeBtn;
	public GameObject lockBtn;

	/// <summary>
	/// Where the shown book sits (bag, equipped or store); it decides the buttons, the labels and
	/// the kind of request sent.
	/// </summary>
	public DragDropItemType itemType;
	
	private ClientSkyBookWithIndex _skyBookWith;
	
	public DialogBoxSkyBook dialogBoxSkyBook;
	
	/// <summary>
	/// Three local button slots on one row at y -255: left 59, middle 142, right 228. TabSkyBook
	/// and TabStoreHouse move the lock and take buttons between these slots.
	/// </summary>
	Vector3 btnLeftVector3 = new Vector3(59.0f,-255.0f,0);
	Vector3 btnMiddleVector3 = new Vector3(142.0f, -255.0f, 0);
	Vector3 btnRightVector3 = new Vector3(228.0f, -255.0f,0);

    void Awake()
    {
        instance = this;
    }

    // Use this for initialization
    void Start()
    {
    }
	
    void OnDisable()
    {
		_skyBookWith.skybook = null;
    }

    // Update is called once per frame
    void Update()
    {
        // The mouse position is in pixels, so dividing by the screen size and clamping gives 0..1
        // viewport coordinates that the UI camera can map to world space; for example, x 960 on a
        // 1280-wide screen becomes 0.75.
        if (gameObject.activeInHierarchy && Input.GetMouseButtonDown(0))
        {
            Vector3 localPos = Input.mousePosition;

            localPos.x = Mathf.Clamp01(localPos.x / Screen.width);
            localPos.y = Mathf.Clamp01(localPos.y / Screen.height);

            localPos = uiCamera.ViewportToWorldPoint(localPos);
            // A click on or beyond any edge of the box closes the tip; only clicks strictly inside
            // keep it open.
            if (localPos.x >= bottomRight.transform.position.x || localPos.y <= bottomRight.transform.position.y || localPos.x <= topLeft.transform.position.x || localPos.y >= topLeft.transform.position.y)
            {
                this.gameObject.SetActive(false);
            }

        }
    }

	/// <summary>
	/// If the entry holds no book, nothing is rewritten and the labels keep their earlier text. The
	/// text uses NGUI colour tags, where [RRGGBB] opens a colour and [-] closes it.
	/// </summary>
	public void SetInfo(ClientSkyBookWithIndex skyBookWith)
	{
		_skyBookWith = skyBookWith;
		if (_skyBookWith.skybook != null)
		{
			item.SetInfoTip(skyBookWith);
			nameLabel.text = skyBookWith.skybook.Prop.Name + " Lv" + skyBookWith.skybook.level;
			nameLabel.color = ItemReference.GetColorByQuality(skyBookWith.skybook.Prop.Quality);

			contentLabel.text = "[E1E2A5]" + ErrorCodes.GetText(ErrorCodes.SKY_BOOK_CUR_LEVEL) +":[-]";
			// At or above MaxLevel, the level number is replaced by the max-level caption.
			if (skyBookWith.skybook.level >= skyBookWith.skybook.Prop.MaxLevel)
			{
				contentLabel.text += ErrorCodes.GetText(ErrorCodes.SKY_BOOK_MAX_LEVEL);
			}
			else
			{
				contentLabel.text += skyBookWith.skybook.level.ToString();
			}
			contentLabel.text += "\n";
			contentLabel.text += "\n";

			contentLabel.text += "[E1E2A5]" + ErrorCodes.GetText(ErrorCodes.SKY_BOOK_CUR_EFFECT) +"：[-][00FF00]";
			// Effects are looked up in EffectDictConfig by level, and a missing key shows the
			// "none" text. Each effect is written as its caption, the addition text and p1,
			// followed by a newline and an indent.
			if (skyBookWith.skybook.Prop.EffectDictConfig.ContainsKey(skyBookWith.skybook.level))
			{
				var curEffectConfigs = skyBookWith.skybook.Prop.EffectDictConfig[skyBookWith.skybook.level];
				for (int i = 0; i < curEffectConfigs.Count; i++)
				{
					contentLabel.text += HoldEffect.GetDisplayCaption(curEffectConfigs[i].funcid) + ErrorCodes.GetText(ErrorCodes.SKY_BOOK_ADDITION_ADD) + curEffectConfigs[i].p1;
					contentLabel.text += "\n" + "         ";
				}
				contentLabel.text += "[-]";
			}
			else
			{
				contentLabel.text += ErrorCodes.GetText(ErrorCodes.COMMON_NONE);
				contentLabel.text += "[-]\n";
			}
			contentLabel.text += "\n";

			// The next-level section appears only when the table has the key level+1, so it is
			// left out at the top level.
			if (skyBookWith.skybook.Prop.EffectDictConfig.ContainsKey(skyBookWith.skybook.level + 1))
			{
				contentLabel.text += "[E1E2A5]" + ErrorCodes.GetText(ErrorCodes.SKY_BOOK_NEXT_LEVEL) +"：[-][FFFF00]";
				var nextEffectConfigs = skyBookWith.skybook.Prop.EffectDictConfig[skyBookWith.skybook.level + 1];
				for (int i = 0; i < nextEffectConfigs.Count; i++)
				{
					contentLabel.text += HoldEffect.GetDisplayCaption(nextEffectConfigs[i].funcid) + ErrorCodes.GetText(ErrorCodes.SKY_BOOK_ADDITION_ADD) + nextEffectConfigs[i].p1; ;
					contentLabel.text += "\n" + "         ";
				}
				contentLabel.text += "[-]";
			}

			contentLabel.text += "\n";
			contentLabel.text += "[E1E2A5]" + ErrorCodes.GetText(ErrorCodes.SKY_BOOK_CUR_EXP )+"：[-]";
			// This guard keeps the LevelConf index in range. A negative level, a null table or a
			// level past the end shows "exp/0"; for example, level 5 with a LevelConf length of 5
			// gives "exp/0".
			if (skyBookWith.skybook.level < 0 || skyBookWith.skybook.Prop.LevelConf == null || skyBookWith.skybook.level >= skyBookWith.skybook.Prop.LevelConf.Length)
			{
				contentLabel.text += skyBookWith.skybook.exp + "/0";
			}
			else
			{
				if (skyBookWith.skybook.level >= skyBookWith.skybook.Prop.MaxLevel)
				{
					// At max level the current exp is replaced by "--", but the needexp of the
					// current level is still shown.
					contentLabel.text += "--/" + skyBookWith.skybook.Prop.LevelConf[skyBookWith.skybook.level].needexp;
				}
				else
				{
					contentLabel.text += skyBookWith.skybook.exp + "/" + skyBookWith.skybook.Prop.LevelConf[skyBookWith.skybook.level].needexp;
				}
			}

			contentLabel.text += "\n";
			// A price of 0 leaves out the sell line entirely.
			if (skyBookWith.skybook.Prop.Price != 0)
			{
				contentLabel.text += "[E1E2A5]" + ErrorCodes.GetText(ErrorCodes.SKY_BOOK_SELL_PRICE )+"：[-]";
				contentLabel.text += skyBookWith.skybook.Prop.Price.ToString();
			}


			UpdateButton();
		}
	}

	private void UpdateButton()
	{
		// For a bag item, the buttons follow the open SealedBookUI tab. Tab names other than
		// "skybook" and "storehouse" leave the buttons as they were.
		switch (itemType)
		{
			case DragDropItemType.BagItem:
				if (SealedBookUI.CurrentTab == "skybook")
				{
					TabSkyBook();
				}
				else if(SealedBookUI.CurrentTab == "storehouse")
				{
					TabStoreHouse();
				}
				break;
			case DragDropItemType.EquipItem:
				TabSkyBook();
				break;
			case DragDropItemType.StoreItem:
				TabStoreHouse();
				break;
		}

	}
	
	private void TabSkyBook()
	{
		takeBtn.SetActive(false);
		lockBtn.SetActive(true);
		// White-quality books get no equip button, so the lock button moves to the middle slot
		// instead of the left one.
		if(_skyBookWith.skybook.Prop.Quality == (int)DropQuality.WHITE)
		{
			equipBtn.SetActive(false);
			lockBtn.transform.localPosition =btnMiddleVector3;	
		}
		else
		{
			equipBtn.SetActive(true);
			lockBtn.transform.localPosition = btnLeftVector3;				
		}
	}
	
	private void TabStoreHouse()
	{
		equipBtn.SetActive(false);
		takeBtn.SetActive(true);
		// A bag item gets the "put" label, with lock on the left and take on the right. A store
		// item gets the "take" label, with lock hidden and take centred.
		if (itemType == DragDropItemType.BagItem)
		{
			takeBtnLabel.text = ErrorCodes.GetText(ErrorCodes.SKY_BOOK_BTN_LABEL_PUT);
			lockBtn.SetActive(true);	
			lockBtn.transform.localPosition =btnLeftVector3;	
			takeBtn.transform.localPosition = btnRightVector3;			
		}
		else if (itemType == DragDropItemType.StoreItem)
		{
			takeBtnLabel.text = ErrorCodes.GetText(ErrorCodes.SKY_BOOK_BTN_LABEL_TAKE);
			lockBtn.SetActive(false);		
			takeBtn.transform.localPosition  = btnMiddleVector3;	
		}
	}
	
    public void Show(Vector3 vec3)
    {
		// Needs SetInfo first; with no book the tip is neither moved nor shown.
		if (_skyBookWith.skybook == null)
		{
			return;
		}
		
        Vector3 pos = uiCamera.WorldToScreenPoint(vec3);
        // Keeps a box that is height pixels tall below the point on screen; for example, with a
        // height of 300, a pos.y of 120 moves up to 300.
        if (pos.y - height < 0)
            pos.y = height;

        // Flips the tip to the left of the point if it would pass the right edge; for example,
        // with width 400 on a 1280-wide screen, a pos.x of 1000 becomes 600.
        if (pos.x + width > Screen.width)
            pos.x -= width;

        transform.position = uiCamera.ScreenToWorldPoint(pos);

        Vector3 lpos = transform.localPosition;
        // After the world placement, the local depth is forced to -50.
        lpos.z = -50;
        transform.localPosition = lpos;
		
		
		if (itemType == DragDropItemType.BagItem)
		{
			equipBtnLabel.text = ErrorCodes.GetText(ErrorCodes.SKY_BOOK_EQUIP_UP_LABEL);
		}
		else
		{
			equipBtnLabel.text = ErrorCodes.GetText(ErrorCodes.SKY_BOOK_EQUIP_DOWN_LABEL);
		}
		
		// The lock button label names the action that flips the current locked state.
		if (_skyBookWith.skybook.locked)
		{
			lockBtnLabel.text = ErrorCodes.GetText(ErrorCodes.SKY_BOOK_BTN_LABEL_UNLOCK);
		}
		else
		{
			lockBtnLabel.text = ErrorCodes.GetText(ErrorCodes.SKY_BOOK_BTN_LABEL_LOCK);
		}

        gameObject.SetActive(true);
		LOG.Trace("[SealeTip] OnLockClick: PropID={0}, index={1}, locked={2}", _skyBookWith.skybook.Prop.ID, _skyBookWith.index, _skyBookWith.skybook.locked);
    }

    /// <summary>
    /// Recomputed on every read from the two corners through the camera, in screen pixels. Screen y
    /// grows upward, so top minus bottom is positive.
    /// </summary>
    public float height
    {
        get
        {
            Vector3 topvec = uiCamera.WorldToScreenPoint(topLeft.transform.position);
            Vector3 bottomvec = uiCamera.WorldToScreenPoint(bottomRight.transform.position);
            return topvec.y - bottomvec.y;
        }
    }

    /// <summary>
    /// Screen-pixel span from the topLeft x to the bottomRight x, recomputed on every read.
    /// </summary>
    public float width
    {
        get
        {
            Vector3 topvec = uiCamera.WorldToScreenPoint(topLeft.transform.position);
            Vector3 bottomvec = uiCamera.WorldToScreenPoint(bottomRight.transform.position);
            return bottomvec.x - topvec.x;
        }
    }	

	
	
	void OnEquipUpOrDown()
	{
		if (itemType == DragDropItemType.BagItem)
		{
			// A return of -1 means no free equip slot, so the slot given by GetPoorEquipItem
			// becomes the target.
			int nullIndex =  MainPlayer.Instance.GetSkyBookNullPos();
			if (nullIndex == -1)
			{
				SealedBookItem item = SealedBookUI.instance.GetPoorEquipItem();
				nullIndex = item.index;
			}
			LOG.Trace("OnEquipUpOrDown() fromIndex={0} toIndex={1}", _skyBookWith.index, nullIndex);
			MainPlayer.Instance.EquipSkyBook(_skyBookWith.index, nullIndex);
		}
		else
		{
			// Every type other than BagItem sends an unequip request for the held index.
			MainPlayer.Instance.UnEquipSkyBook(_skyBookWith.index);
		}
		
		gameObject.SetActive(false);
	}
	
	void OnSell()
	{
		// The dialog gets the type and the entry before Show(2), so it acts on the same book as
		// this tip.
		dialogBoxSkyBook.itemType = itemType;
		dialogBoxSkyBook.skyBookWith = _skyBookWith;
        dialogBoxSkyBook.Show(2);
		gameObject.SetActive(false);
	}
	
	void OnTakeOrPut()
	{
		if (itemType == DragDropItemType.BagItem)
		{
			// Locked books stay in the bag; a prompt is shown instead of a store request.
			if (_skyBookWith.skybook.locked)
			{
				GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.SKY_BOOK_LOCK_NO_SAVE), false, 0, 40, 1.5f);
			}
			else
			{
				MainPlayer.Instance.StoreSkyBook(_skyBookWith.index);
			}
		}
		else if (itemType == DragDropItemType.StoreItem)
		{
			MainPlayer.Instance.FetchSkyBook(_skyBookWith.index);
		}
		gameObject.SetActive(false);
	}
	
	void OnLockClick()
	{
		// Source code sent with the lock request: 1 for bag, 0 for equipped, 2 for store, and 0
		// for any other type.
		int soureType = 0;
        if (itemType == DragDropItemType.BagItem)
        {
			soureType = 1;
        }
        else if (itemType == DragDropItemType.EquipItem)
        {
			soureType = 0;
        }
        else if (itemType == DragDropItemType.StoreItem)
        {
			soureType = 2;
        }
		if (_skyBookWith.skybook.locked)
		{
			MainPlayer.Instance.UnLockSkyBook(_skyBookWith.index, soureType);
		}
		else
		{
			MainPlayer.Instance.LockSkyBook(_skyBookWith.index, soureType);
		}
		
		// The locked value logged here is read right after the request call, so it shows whatever
		// state the entry holds at that moment.
		LOG.Trace("[SealeTip] OnLockClick: PropID={0}, index={1}, type={2}, locked={3}", _skyBookWith.skybook.Prop.ID, _skyBookWith.index, soureType, _skyBookWith.skybook.locked);	

		gameObject.SetActive(false);
	}
}
