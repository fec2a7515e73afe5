namespace PrisaRen.Pilgrimage.CommonDefine
{
    /// <summary>
    /// Where a sky book lies: in the bag, equipped, or in the storehouse.
    /// </summary>
    public enum DragDropItemType
    {
        BagItem,
        EquipItem,
        StoreItem,
    }
}
