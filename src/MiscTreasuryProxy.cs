/// <summary>
/// The treasure map that the treasury's novice guide waits for.
/// </summary>
public static class MiscTreasuryProxy
{
    public const int NOVICE_GUIDE_TREASURY_REFID = 2501;
}
