using System.Collections.Generic;

/// <summary>
/// The numbered flags the server has set, such as the pay-back tiers claimed.
/// </summary>
public class FlagSet
{
    public List<int> flags = new List<int>();

    public bool IsSet(int flag)
    {
        return flags.Contains(flag);
    }
}
