using MsgPacket;

/// <summary>
/// Logs in with the LB sign-in token.
/// </summary>
public class LoginStrategy_LB : LoginStrategy
{
    public LoginStrategy_LB(string ip, ushort port, string account, string pwd)
        : base(ip, port, account, pwd)
    {
    }

    protected override void SendLogin()
    {
        using (Request login = new Request("Login"))
        {
            login.Set("account", account).Set("token", GamePL.platform.GetParamString("token")).Send();
        }
    }
}
