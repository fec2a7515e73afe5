/// <summary>
/// Whether the bag holds what an equipment function needs, for the novice guides.
/// </summary>
public static class InfoPushSystem
{
    private static bool Has(MainPlayerBagBase.IK3 kind)
    {
        return MainPlayer.Instance.GetEquipItem() != null && MainPlayer.Instance.BagGetItemByIK3((int)kind) != null;
    }

    public static bool CanEquipStrengthen()
    {
        return Has(MainPlayerBagBase.IK3.EQUIP_STRENGTH);
    }

    public static bool CanEquipRandomP()
    {
        return MainPlayer.Instance.GetEquipItem() != null && MainPlayer.Instance.BagGetItemByIK3(ItemKind3.ITEM_EQUIP_MATERIAL_REFINE) != null;
    }

    public static bool CanEquipForge()
    {
        return Has(MainPlayerBagBase.IK3.EQUIP_COMPOSE);
    }
}
