using UnityEngine;

/// <summary>
/// The country war's rules page of the war status page.
/// </summary>
public class PanelWarRule : MonoBehaviour
{
}
