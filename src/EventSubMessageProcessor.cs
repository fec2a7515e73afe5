using GameMessageDefine_SC;

/// <summary>
/// The server's event messages to the player: the king's login message, which the main screen shows,
/// and whether the fireworks of the king's landing play.
/// </summary>
public static class EventSubMessageProcessor
{
    public static string KingLoginEventMessage = string.Empty;
    public static bool IsPlayKingLandedEffect;

    public static void RegisterHandlers()
    {
        MessageHandlers.Register("KingLogin", m =>
        {
            KingLoginEventMessage = (string)m["message"];
            IsPlayKingLandedEffect = (bool)m["effect"];
            if (MianFaceUI.instance_ != null)
            {
                MianFaceUI.instance_.OnEventGameMessage();
            }
        });
    }
}
