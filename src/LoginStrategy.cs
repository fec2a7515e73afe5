/*
 * Logs a platform in to the game server by connecting, storing the account on the main player and
 * leaving the login message to a subclass's SendLogin. The server's LoginOk reply sets the server
 * clock and the announced servers when they are present. It then loads the main player, marks the
 * opened functions, tells the platform and enters the reply's map.
 */
using GameMessageDefine_SC;
using LitJson;
using XYGame;

/// <summary>
/// How a platform logs in to the game server: it connects and sends its login; the server's answer
/// fills the main player and enters the game.
/// </summary>
public abstract class LoginStrategy
{
    protected readonly string ip;
    protected readonly ushort port;
    protected readonly string account;
    protected readonly string pwd;

    protected LoginStrategy(string ip, ushort port, string account, string pwd)
    {
        this.ip = ip;
        this.port = port;
        this.account = account;
        this.pwd = pwd;
    }

    public void Login()
    {
        NetClient.Connect(ip, port);
        MainPlayer.Instance.Account = account;
        SendLogin();
    }

    protected abstract void SendLogin();

    public static void RegisterHandlers()
    {
        MessageHandlers.Register("LoginOk", OnLoginOk);
        // A failed login shows the prompt for the reply's integer code.
        MessageHandlers.Register("LoginFailed", m => GameMessgeUI.ShowPrompt((int)m["code"]));
    }

    private static void OnLoginOk(JsonData m)
    {
        // A reply without these keys leaves the clock and the announced list as they were.
        if (m.Keys.Contains("serverTime"))
        {
            XYTime.SetServerTick((long)m["serverTime"]);
        }
        if (m.Keys.Contains("announced"))
        {
            Global.server_announced.servers = MessageHandlers.Read<System.Collections.Generic.List<int>>(m, "announced");
        }
        MainPlayer.Instance.Load(m["player"]);
        FuncOpenDefine.LoadOpened();
        MianFaceUI.NeedDisplayServerAnnounced = true;
        GamePL.platform.PlayerLogin();
        GameManager.EnterGame((int)m["map"]);
    }
}
