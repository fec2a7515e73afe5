using UnityEngine;

/// <summary>
/// The country war's award page of the war status page.
/// </summary>
public class PanelWarAward : MonoBehaviour
{
}
