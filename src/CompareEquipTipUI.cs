using UnityEngine;

/// <summary>
/// The tip of a piece of equipment beside the one worn in its slot.
/// </summary>
public class CompareEquipTipUI : MonoBehaviour
{
    public EquipTipUI itemTip;
    public EquipTipUI wornTip;

    public void UpdateEquipsInfo(ClientItem item, ClientItem worn, int buttons, string from)
    {
        itemTip.UpdateEquipInfo(item, buttons, from);
        wornTip.UpdateEquipInfo(worn, buttons, from);
    }
}
