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
