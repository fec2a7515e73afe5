using GameMessageDefine_SC;
using MsgPacket;
using XYGame;

/// <summary>
/// The game's side of the platform: it brings the platform up, logs in to the game server when the
/// platform has signed in, leaves the game when it signs out, and asks the server for orders and
/// receipt checks.
/// </summary>
public static class GamePL
{
    public static GamePlatform platform;

    public static void Init()
    {
        if (platform == null)
        {
            platform = LBUnity.CreateGameLBObject();
        }
        platform.Setup();
    }

    public static void OnSetupDone(bool ok)
    {
        if (ok)
        {
            platform.ShowLoginWindow();
        }
    }

    /// <summary>
    /// The platform signed in: log in to the game server.
    /// </summary>
    public static void OnLoginSuccess()
    {
        ServerSetting setting = ServerSetting.Current;
        platform.CreateLoginStrategy(setting.host, (ushort)setting.port, setting.account, string.Empty).Login();
    }

    /// <summary>
    /// The platform signed out or the sign-in was cancelled: leave the game.
    /// </summary>
    public static void OnCancelLogin()
    {
        NetClient.Close();
        GameManager.isInGame = false;
    }

    public static void OnPaySuccess()
    {
        GameMessgeUI.DoLoading(false, false, 0);
    }

    /// <summary>
    /// Asks the server for an order of this amount; its answer goes to the platform's payment.
    /// </summary>
    public static void RequestOrderId(int amount, string extra)
    {
        using (Request request = new Request("RequestOrderId"))
        {
            request.Set("amount", amount).Set("extra", extra).Set("channel", platform.GetPayChannel().ToString()).Send();
        }
    }

    /// <summary>
    /// Sends a purchase's receipt to the server, which checks it and credits what was paid.
    /// </summary>
    public static void RequestVerification(string transactionId)
    {
        using (Request request = new Request("RequestVerification"))
        {
            request.Set("transaction", transactionId).Send();
        }
    }

    public static void RegisterHandlers()
    {
        MessageHandlers.Register("OrderId", m =>
            platform.PayAsyn((string)m["order"], (int)m["amount"], (int)m["yuanbao"], Global.server_id.ToString()));
        MessageHandlers.Register("OrderFailed", m =>
        {
            GameMessgeUI.DoLoading(false, false, 0);
            GameMessgeUI.ShowPrompt((int)m["code"]);
        });
        MessageHandlers.Register("Verification", m =>
        {
            GameMessgeUI.DoLoading(false, false, 0);
            GameMessgeUI.ShowPrompt((bool)m["paid"] ? ErrorCodes.PAY_VERIFIED : ErrorCodes.PAY_NOT_PAID);
        });
    }
}
