using System;
using GameMessageDefine_SC;

/// <summary>
/// The treasure maps: the server tells when the player used one (its item id; -1 when none is left).
/// </summary>
public static class Treasury
{
    public static event Action<int> OnEventUseTreasury;

    public static void RegisterHandlers()
    {
        MessageHandlers.Register("UseTreasury", m =>
        {
            if (OnEventUseTreasury != null)
            {
                OnEventUseTreasury((int)m["refid"]);
            }
        });
    }
}
