/// <summary>
/// The items the novice guides wait for.
/// </summary>
public static class MiscGuidePorxy
{
    public const int NOVICE_GUIDE_SOUL_ITEM_REFID = GuideActionType.SoulGuideItem_ID;
}
