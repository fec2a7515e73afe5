using UnityEngine;

/// <summary>
/// The camera that follows the main player, at a distance.
/// </summary>
public class CameraControll : MonoBehaviour
{
    private static CameraControll instance;

    public float distance_ = 10f;

    public static CameraControll Instance
    {
        get
        {
            if (instance == null)
            {
                Camera main = Camera.main;
                GameObject go = main != null ? main.gameObject : new GameObject("CameraControll");
                instance = go.GetComponent<CameraControll>() ?? go.AddComponent<CameraControll>();
            }
            return instance;
        }
    }
}
