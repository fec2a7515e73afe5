/// <summary>
/// The levels at which the novice guides of some functions start.
/// </summary>
public static class GuideOpenLevelDefine
{
    public const int EquipStarUpLevel = 20;
    public const int ErSkyBookLevel = 25;
}
