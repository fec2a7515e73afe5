using UnityEngine;

/// <summary>
/// The control of the main player's role in the scene: where the player stands.
/// </summary>
public class MainPlayControl : MonoBehaviour
{
    public static MainPlayControl Instance;

    void Awake()
    {
        Instance = this;
    }

    void OnDestroy()
    {
        if (Instance == this)
        {
            Instance = null;
        }
    }

    public Vector3 Position
    {
        get { return transform.position; }
    }
}
