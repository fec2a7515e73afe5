using System;

/// <summary>
/// The server's broadcasts to everyone on the server, such as the country war's end.
/// </summary>
public static class FrequenceSubMessageProcessor
{
    public static event Action OnEvent_CountryWarEndMsg;

    public static void CountryWarEnd()
    {
        if (OnEvent_CountryWarEndMsg != null)
        {
            OnEvent_CountryWarEndMsg();
        }
    }
}
