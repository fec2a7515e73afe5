/*
 * Shows one red envelope log row: a time, a name and a formatted amount text. CopyAs copies
 * another row's three label texts, and LuckRedEnvelopeUI uses it to shift rows.
 */
using UnityEngine;
using MsgPacket;

public class LuckRedEnvelopeItem : MonoBehaviour
{
    public UILabel lblTime;
    public UILabel lblName;
    public UILabel lblDesc;

    public void SetItem(string time, string name, int amount)
    {
        lblTime.text = time;
        lblName.text = name;
        lblDesc.text = ErrorCodes.GetTextFormat(ErrorCodes.LUCK_RED_ENVELOPE_GOT_YB, amount);
    }

    public void CopyAs(LuckRedEnvelopeItem item)
    {
        lblTime.text = item.lblTime.text;
        lblName.text = item.lblName.text;
        lblDesc.text = item.lblDesc.text;
    }
}
