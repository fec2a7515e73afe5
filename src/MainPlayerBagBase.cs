/// <summary>
/// The bag's item kinds under the names the main screen uses (the numbers are ItemKind1's and
/// ItemKind3's), and why an item came into the bag.
/// </summary>
public class MainPlayerBagBase
{
    public const int ADD_LOG_TYPE_TASK = 1;
    public const int ADD_LOG_TYPE_SHOP = 2;
    public const int ADD_LOG_TYPE_TASK_PENALTY = 3;

    public enum IK1
    {
        IK1_EQUIPMENT = ItemKind1.EQUIP,
    }

    public enum IK3
    {
        EQUIP_STRENGTH = ItemKind3.ITEM_EQUIP_MATERIAL_ENCHASE,
        EQUIP_COMPOSE = ItemKind3.ITEM_EQUIP_MATERIAL_QUALITY,
        EQUIP_STAR = ItemKind3.ITEM_EQUIP_MATERIAL_STAR,
        SOUL_IK3 = ItemKind3.ITEM_EQUIP_MATERIAL_SOUL,
        EQUIP_COMM = ItemKind3.ITEM_EQUIP_MATERIAL_COMBINE,
    }
}
