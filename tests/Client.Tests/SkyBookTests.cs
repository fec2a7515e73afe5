/*
 * Tests the sealed book screens: the item tip with its buttons, the storehouse slots and the quick
 * level-up panel. Book formats one book as JSON, and Books pushes a SkyBooks message that replaces
 * the equip, bag and store lists, where "null" stands for an empty list or slot. Press clicks an
 * item, requires the shared SealedTip instance to be shown, and returns it. Outgoing requests are
 * read back by message name through Game.Sent and Game.Field.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SkyBookTests
{
    /// <summary>
    /// For example, Book(2, 3) yields {'id':2,'level':3,'exp':0,'locked':false}.
    /// </summary>
    static string Book(int id, int level, bool locked = false)
    {
        return "{'id':" + id + ",'level':" + level + ",'exp':0,'locked':" + (locked ? "true" : "false") + "}";
    }

    /// <summary>
    /// Each argument is placed inside brackets, so passing "null" yields [null], and "a,null"
    /// yields a list with one empty slot.
    /// </summary>
    static void Books(string equip, string bag, string store)
    {
        Game.Push("{'id':'SkyBooks','equip':[" + equip + "],'bag':[" + bag + "],'store':[" + store + "]}");
    }

    static SealedTip Press(SealedBookItem item)
    {
        Game.Send(item, "OnClick");
        Assert.True(SealedTip.instance.gameObject.activeSelf);
        return SealedTip.instance;
    }

    [Fact]
    public void TipShowsTheBookAndItsButtonsAndEachButtonActs()
    {
        Game.Start();
        SealedBookUI ui = Game.Open<SealedBookUI>(SealedBookUI.OpenUI());
        SealedTip tip = Press(ui.bagItems[0]);
        // These expectations rest on the account's starting books, whose first bag entry is a
        // level 1 book.
        Assert.Equal("太平要术 Lv1", tip.nameLabel.text);
        string effect = HoldEffect.GetDisplayCaption(1);
        Assert.Contains("当前等级:[-]1", tip.contentLabel.text);
        // The current effect is shown as 100 and the next level's effect as 200, using the same
        // caption.
        Assert.Contains(effect + "+100", tip.contentLabel.text);
        Assert.Contains("下级效果：[-][FFFF00]" + effect + "+200", tip.contentLabel.text);
        Assert.Contains("当前经验：[-]0/200", tip.contentLabel.text);
        Assert.Contains("出售价格：[-]80", tip.contentLabel.text);
        // In the bag view the tip offers equip and lock but hides the take/put button.
        Assert.True(tip.equipBtn.activeSelf && tip.lockBtn.activeSelf && !tip.takeBtn.activeSelf);
        Assert.Equal(new[] { "装备", "锁定" }, new[] { tip.equipBtnLabel.text, tip.lockBtnLabel.text });
        Game.Send(tip, "OnEquipUpOrDown");
        Game.Until(() => ui.equipItems[1].levelLabel.text == "Lv1");
        // The equip request carries the bag slot as index 0 and the target equip slot as other 1.
        // Equip slot 1 then shows Lv1.
        Assert.Equal(new[] { "0", "1" }, new[] { "index", "other" }.Select(k => Game.Field(Game.Sent("EquipSkyBook")[0], k)));

        // The equip list now holds books 1, 2 and 2, and the bag starts with book 2. Equipping bag
        // slot 0 must target other 2, as the next assertion checks.
        Books(Book(1, 2) + "," + Book(2, 3) + "," + Book(2, 1), Book(2, 2) + "," + Book(3, 1), "null");
        Game.Send(Press(ui.bagItems[0]), "OnEquipUpOrDown");
        Game.Until(() => Game.Sent("EquipSkyBook").Count == 2);
        Assert.Equal("2", Game.Field(Game.Sent("EquipSkyBook")[1], "other"));

        // Book 3 in bag slot 1 gets no equip button, and the lock button moves to x = 142 in its
        // place.
        tip = Press(ui.bagItems[1]);
        Assert.False(tip.equipBtn.activeSelf);
        Assert.Equal(142f, tip.lockBtn.transform.localPosition.x);
        // Pressing an equipped item turns the same button into unequip, which sends UnEquipSkyBook
        // and empties equip slot 0.
        tip = Press(ui.equipItems[0]);
        Assert.Equal("卸下", tip.equipBtnLabel.text);
        Game.Send(tip, "OnEquipUpOrDown");
        Game.Until(() => MainPlayer.Instance.SkyBookEquip[0].skybook == null);
        Assert.Single(Game.Sent("UnEquipSkyBook"));

        // Selling first opens a confirmation dialog and hides the tip. A cancel followed by a
        // second sell proves that only the confirmed one is sent.
        Game.Send(Press(ui.bagItems[0]), "OnSell");
        Assert.True(tip.dialogBoxSkyBook.gameObject.activeInHierarchy && !tip.gameObject.activeSelf);
        Game.Send(tip.dialogBoxSkyBook, "OnCancel");
        Game.Send(Press(ui.bagItems[0]), "OnSell");
        Assert.Equal("确定以80银两出售太平要术吗？", tip.dialogBoxSkyBook.contentLabel.text);
        Game.Send(tip.dialogBoxSkyBook, "OnOK");
        Game.Until(() => MainPlayer.Instance.SkyBookBag[1].skybook == null);
        // Single requires that the cancelled attempt sent nothing, so exactly one SellSkyBook
        // request was made, with index 0 and other 1.
        Assert.Equal(new[] { "0", "1" }, new[] { "index", "other" }.Select(k => Game.Field(Game.Sent("SellSkyBook").Single(), k)));

        Game.Send(Press(ui.bagItems[0]), "OnLockClick");
        Game.Until(() => MainPlayer.Instance.SkyBookBag[0].skybook.locked);
        // After the book is locked, switching to the storehouse tab relabels the buttons as put
        // and unlock.
        Game.Send(ui, "OnTabStoreHouse");
        tip = Press(ui.bagItems[0]);
        Assert.Equal(new[] { "存入", "解锁" }, new[] { tip.takeBtnLabel.text, tip.lockBtnLabel.text });
        Game.Send(tip, "OnTakeOrPut");
        // A locked book must be refused with the lock error prompt, and no StoreSkyBook request
        // may be sent.
        Assert.Equal(Game.Text(ErrorCodes.SKY_BOOK_LOCK_NO_SAVE), Game.Prompt);
        Assert.Empty(Game.Sent("StoreSkyBook"));
        Game.Send(Press(ui.bagItems[1]), "OnTakeOrPut");
        Game.Until(() => Game.Sent("StoreSkyBook").Count == 1);

        // A stored item offers take but no lock button, and taking it sends FetchSkyBook.
        tip = Press(ui.storeHouse.storeItemList[0]);
        Assert.Equal("取出", tip.takeBtnLabel.text);
        Assert.False(tip.lockBtn.activeSelf);
        Game.Send(tip, "OnTakeOrPut");
        Game.Until(() => Game.Sent("FetchSkyBook").Count == 1);

        Press(ui.bagItems[1]);
        // A mouse press at (5, 5) outside the tip closes it after pumping. The tip variable still
        // refers to the shared instance that Press reopened.
        Input.PressMouse(0, new Vector3(5, 5, 0));
        Game.Pump(30);
        Assert.False(tip.gameObject.activeSelf);
        Game.NoErrors();
    }

    /// <summary>
    /// The storehouse keeps one slot per stored entry. Pushing one book followed by three nulls
    /// redraws the labels to Lv1 and three blanks, and the empty slots have no icon sprite.
    /// </summary>
    [Fact]
    public void StorehouseShowsASlotEachAndRedrawsWhenTheBooksChange()
    {
        Game.Start();
        SealedBookUI ui = Game.Open<SealedBookUI>(SealedBookUI.OpenUI());
        Game.Pump(50);
        Assert.Equal(new[] { "Lv3", "", "Lv4", "" }, ui.storeHouse.storeItemList.Select(s => s.levelLabel.text));
        Books("null", "null", Book(2, 1) + ",null,null,null");
        Assert.Equal(new[] { "Lv1", "", "", "" }, ui.storeHouse.storeItemList.Select(s => s.levelLabel.text));
        Assert.Equal("", ui.storeHouse.storeItemList[2].icon.spriteName);
        Game.NoErrors();
    }

    /// <summary>
    /// The panel targets the first stored book at a price of 4000. One successful upgrade is
    /// followed by three refusals, each prompting a different error without sending another
    /// request.
    /// </summary>
    [Fact]
    public void QuickLevelUpRaisesTheFirstStoredBookAndRefusesWhatItCannotDo()
    {
        Game.Start();
        SkyBookQuickLevelup panel = Game.Load<SkyBookQuickLevelup>();
        Assert.Equal("孙子兵法 Lv3", panel.NameLabel.text);
        Assert.EndsWith("：[-]4000", panel.PriceLabel.text);
        Game.Send(panel, "OnLevelUpClick");
        Game.Until(() => panel.NameLabel.text == "孙子兵法 Lv4");
        Assert.Equal("0", Game.Field(Game.Sent("QuickLevelupSkyBook").Single(), "index"));
        Assert.EndsWith("孙子兵法[-]升到了4级", UnityEngine.Object.FindObjectOfType<GameMessgeUI>().gamePromptLabel.text);

        // Money drops to 1000 after the upgrade, which is below the 4000 price, so the next click
        // must prompt not-enough-money.
        Game.Until(() => MainPlayer.Instance.Money == 1000);
        Game.Send(panel, "OnLevelUpClick");
        Assert.Equal(Game.Text(ErrorCodes.COMMON_NOT_ENOUGH_MONEY), Game.Prompt);
        // A stored level 5 book must be refused with the SKY_BOOK_NOT_EAT error.
        Books("null", "null", Book(1, 5));
        Game.Send(panel, "OnLevelUpClick");
        Assert.Equal(Game.Text(ErrorCodes.SKY_BOOK_NOT_EAT), Game.Prompt);
        Books("null", "null", "null");
        // The panel is toggled off and on with the store now empty, so the last click must report
        // that no book is selected.
        panel.gameObject.SetActive(false);
        panel.gameObject.SetActive(true);
        Game.Send(panel, "OnLevelUpClick");
        Assert.Equal(Game.Text(ErrorCodes.SKY_BOOK_NOT_SELECTED), Game.Prompt);
        // Single confirms that the three refused clicks added no requests.
        Assert.Single(Game.Sent("QuickLevelupSkyBook"));
        Game.NoErrors();
    }
}
