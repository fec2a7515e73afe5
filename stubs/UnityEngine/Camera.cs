// Stand-in for the Unity engine's Camera. Nothing is drawn: points map between world and screen by
// a fixed scale of 100 pixels a unit around the screen's centre.
namespace UnityEngine
{
    public class Camera : Behaviour
    {
        [field: SerializeField] public int cullingMask { get; set; } = -1;
        [field: SerializeField] public float depth { get; set; }
        [field: SerializeField] public bool orthographic { get; set; }
        [field: SerializeField] public float orthographicSize { get; set; } = 1f;

        public static Camera main
        {
            get
            {
                foreach (GameObject go in Player.Objects())
                {
                    if (go.tag != "MainCamera" || !go.activeInHierarchy) continue;
                    Camera c = go.GetComponent<Camera>();
                    if (c != null && c.enabled) return c;
                }
                return null;
            }
        }

        public static Camera mainCamera { get { return main; } }

        /// <summary>
        /// These mappings ignore the camera's transform, projection and orthographicSize, unlike
        /// Unity's Camera, so any two cameras give the same result.
        /// </summary>
        public Vector3 WorldToScreenPoint(Vector3 p) { return new Vector3(p.x * 100f + Screen.width / 2f, p.y * 100f + Screen.height / 2f, p.z); }

        public Vector3 ScreenToWorldPoint(Vector3 p) { return new Vector3((p.x - Screen.width / 2f) / 100f, (p.y - Screen.height / 2f) / 100f, p.z); }

        public Vector3 ViewportToWorldPoint(Vector3 p) { return ScreenToWorldPoint(new Vector3(p.x * Screen.width, p.y * Screen.height, p.z)); }

        public Vector3 WorldToViewportPoint(Vector3 p)
        {
            Vector3 s = WorldToScreenPoint(p);
            return new Vector3(s.x / Screen.width, s.y / Screen.height, s.z);
        }
    }
}
