using UnityEngine;

/// <summary>
/// The country war's log page of the war status page.
/// </summary>
public class PanelWarLog : MonoBehaviour
{
}
