using UnityEngine;

/// <summary>
/// Places a tip window beside what it tells of.
/// </summary>
public class TipControl : MonoBehaviour
{
    public void SetTipPos(Vector3 position)
    {
        transform.position = position;
    }
}
