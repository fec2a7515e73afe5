/*
 * Fills one exchange row with the source and destination item icons, their quality-coloured
 * frames, a caption, and the player's current count of the source item against the required count.
 * SetInfo stores the config, and the exchange button and both icon click handlers read it from
 * there. The button sends an exchange request keyed by the destination item id, and the parent
 * window rebuilds its rows when the result arrives.
 */
using UnityEngine;


class LimitTimeExchangeItemListItem : MonoBehaviour
{
    public UISprite SourceIcon;
    public UISprite SourceFrameIcon;
    public UILabel SourceItemCountLabel;

    public UISprite DestIcon;
    public UISprite DestFrameIcon;
    public UILabel DestItemCountLabel;

    public UILabel CaptionLabel;

    TimeLimitItemExchangeItem exchangeConfig;
    /// <summary>
    /// Destination id sent with the exchange request; it stays -1 until SetInfo runs with a
    /// non-null config.
    /// </summary>
    int dest_item_id = -1;

    public void SetInfo(TimeLimitItemExchangeItem config)
    {
        if (config == null) {
            return;
        }

        int source_item_id = config.source_item_id;

        int dest_item_id = config.dest_item_id;
        this.dest_item_id = dest_item_id;

        ItemReference source_item_ref = Global.item_mgr.GetReference(source_item_id);
        SourceIcon.atlas = UIManager.GetUIAtlas(UIManager.Getatlaname(source_item_ref.IconFile));
        SourceIcon.spriteName = UIManager.GetUISprintname(source_item_ref.IconFile);
        int qu = source_item_ref.Quality;
        // A negative quality is clamped to 0 before the frame colour is picked.
        if (qu < 0) qu = 0;
        SourceFrameIcon.color = ItemReference.GetColorByQuality(qu);

        ItemReference dest_item_ref = Global.item_mgr.GetReference(dest_item_id);
        DestIcon.atlas = UIManager.GetUIAtlas(UIManager.Getatlaname(dest_item_ref.IconFile));
        DestIcon.spriteName = UIManager.GetUISprintname(dest_item_ref.IconFile);
        qu = dest_item_ref.Quality;
        if (qu < 0) qu = 0;
        DestFrameIcon.color = ItemReference.GetColorByQuality(qu);

        CaptionLabel.text = ErrorCodes.GetTextFormat(ErrorCodes.LIMIT_TIME_EXCHANGE_IETM_TIP, config.source_item_count, source_item_ref.Name, config.dest_item_count, dest_item_ref.Name);

        int source_count = MainPlayer.Instance.BagGetItemCountsByRef(config.source_item_id);
        // The owned count is coloured with NGUI inline colour tags: needing 5 while holding 3
        // gives "5/[FF0000]3[-]" in red, and holding 5 or more shows the count in green.
        if (source_count < config.source_item_count) {
            //数量不足
            SourceItemCountLabel.text = config.source_item_count + "/[FF0000]" + source_count + "[-]";
            DestItemCountLabel.text = config.dest_item_count.ToString();
        } else {
            SourceItemCountLabel.text = config.source_item_count + "/[00FF00]" + source_count + "[-]";
            DestItemCountLabel.text = config.dest_item_count.ToString();
        }

        this.exchangeConfig = config;
    }

    void OnExchangeBtnClick()
    {
        if (exchangeConfig == null) {
            return;
        }

        // The count is checked again at click time, since the bag may have changed after the row
        // was filled.
        int source_count = MainPlayer.Instance.BagGetItemCountsByRef(exchangeConfig.source_item_id);
        if (source_count < exchangeConfig.source_item_count) {
            //材料不足
            GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.COMMON_NOT_ENOUGH_MATERIAL));
            return;
        }

        // The using block disposes the message after Send.
        using (MsgPacket.TimitLimitItemExchangeMsg msg = new MsgPacket.TimitLimitItemExchangeMsg())
        {
            msg.SetExchangeAction(this.dest_item_id);
            msg.Send();
        }
    }

    void OnItemClick1()
    {
        ActivitysUI.ShowItemTips(ClientItem.Create(exchangeConfig.source_item_id, exchangeConfig.source_item_count));
    }

    void OnItemClick2()
    {
        ActivitysUI.ShowItemTips(ClientItem.Create(exchangeConfig.dest_item_id, exchangeConfig.dest_item_count));
    }
}
