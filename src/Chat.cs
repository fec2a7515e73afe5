/// <summary>
/// 聊天频道小频道计时
/// </summary>
public class ChatChannelMiniTime
{
    public const int WORLD = 15;
    public const int GROUP = 5;
    public const int PRIVATE = 5;
    public const int CAMP = 5;
    public const int TEAM = 5;
}

/// <summary>
/// 聊天频道类型
/// </summary>
public class ChatChannelType
{
    public const int PRIVATE = 0;
    public const int WORLD = 1;
    public const int TEAM = 2;
    public const int GROUP = 3;
    public const int CAMP = 4;
    public const int SYSTEM = 5;
    public const int PROMPT = 6;
}

/// <summary>
/// The chat: the channels' messages as the server sends them, the system messages the client adds,
/// and the channel that spoke last.
/// </summary>
public class Chat
{
    public const int MSG_CHANNEL_PRIVATE = ChatChannelType.PRIVATE;
    public const int MSG_CHANNEL_TEAM = ChatChannelType.TEAM;
    public const int MSG_CHANNEL_GROUP = ChatChannelType.GROUP;
    public const int MSG_CHANNEL_FACTION = ChatChannelType.CAMP;

    public static readonly Chat Instance = new Chat();

    /// <summary>
    /// A message came on the channel.
    /// </summary>
    public static event System.Action<int> OnNewChatMessgage;

    /// <summary>
    /// The channel of the last message not yet read; -1 for none.
    /// </summary>
    public int LastMessageChannel = -1;

    public readonly System.Collections.Generic.List<string> Messages = new System.Collections.Generic.List<string>();

    public static void AddChatSystemMsg(string text)
    {
        Instance.Messages.Add(text);
    }

    public void ClearLastMessageChannel()
    {
        LastMessageChannel = -1;
    }

    public static void RegisterHandlers()
    {
        GameMessageDefine_SC.MessageHandlers.Register("Chat", m =>
        {
            int channel = (int)m["channel"];
            Instance.Messages.Add((string)m["from"] + ": " + (string)m["text"]);
            Instance.LastMessageChannel = channel;
            if (OnNewChatMessgage != null)
            {
                OnNewChatMessgage(channel);
            }
        });
    }
}
