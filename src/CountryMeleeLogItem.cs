/*
 * Shows one numbered row of the melee log; SetItem writes the number and the description, skipping
 * either label if it is unassigned.
 */
using UnityEngine;

public class CountryMeleeLogItem : MonoBehaviour
{
    public UILabel lblNumber = null;
    public UILabel lblDesc = null;

    public void SetItem(int num, string desc)
    {
        if (lblNumber)
        {
            lblNumber.text = num.ToString();
        }
        if (lblDesc)
        {
            lblDesc.text = desc;
        }
    }
}
