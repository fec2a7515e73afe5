using UnityEngine;

/// <summary>
/// The main screen's banner of an item just gained.
/// </summary>
public class PushClientItemUI : MonoBehaviour
{
    public UILabel textLabel;
}
