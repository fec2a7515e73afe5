using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A sign-in and pay platform. The platform object receives the SDK's callbacks; its parameters
/// (the sign-in token) go with the login to the game server.
/// </summary>
public abstract class GamePlatform : MonoBehaviour
{
    private readonly Dictionary<string, string> parameters = new Dictionary<string, string>();

    public abstract AccountType GetAccountType();
    public abstract ChargeChannel GetPayChannel();
    public abstract string GetAppKey();
    public abstract void Setup();
    public abstract void ShowLoginWindow();
    public abstract void Exit();
    public abstract void PlayerLogin();
    public abstract void PlayerCreate(string name);
    public abstract LoginStrategy CreateLoginStrategy(string IP, ushort port, string account, string pwd);
    public abstract void PayAsyn(string order_id, int amount, int yuanbao, string server_id);

    /// <summary>
    /// Forgets the parameters of the last sign-in.
    /// </summary>
    public virtual void LogOut()
    {
        parameters.Clear();
    }

    protected void AddParamString(string key, string value)
    {
        parameters[key] = value;
    }

    public string GetParamString(string key)
    {
        string value;
        return parameters.TryGetValue(key, out value) ? value : null;
    }
}
