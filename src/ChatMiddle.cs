using UnityEngine;

/// <summary>
/// How the chat shows things: the channels' colours and the links of items.
/// </summary>
public static class ChatMiddle
{
    public static Color GetChannelColor(int channel)
    {
        switch (channel)
        {
            case ChatChannelType.PRIVATE:
                return new Color(1f, 0.5f, 1f);
            case ChatChannelType.TEAM:
                return new Color(0.4f, 0.8f, 1f);
            case ChatChannelType.GROUP:
                return new Color(0.4f, 1f, 0.4f);
            case ChatChannelType.CAMP:
                return new Color(1f, 0.8f, 0.2f);
            default:
                return Color.white;
        }
    }

    /// <summary>
    /// The link text of the player's item of that sn, in its quality's colour; null when the player
    /// holds no such item.
    /// </summary>
    public static string DisplayItemInChat(int itemSn)
    {
        ClientItem item = MainPlayer.Instance.BagGetBySn(itemSn);
        if (item == null || item.reference == null)
        {
            return null;
        }
        return ItemReference.GetColorByQulity(item.reference.Quality, "[" + item.reference.Name + "]");
    }
}
