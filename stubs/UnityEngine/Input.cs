// Stand-in for the Unity engine's Input. No device is read: the host or a test presses and releases
// the mouse, and the press or release is seen for one frame.
namespace UnityEngine
{
    public static class Input
    {
        static readonly bool[] down = new bool[3];
        static readonly bool[] up = new bool[3];
        static readonly bool[] held = new bool[3];

        public static Vector3 mousePosition { get; set; }
        public static int touchCount { get { return 0; } }

        public static bool GetMouseButtonDown(int button) { return down[button]; }
        public static bool GetMouseButtonUp(int button) { return up[button]; }
        public static bool GetMouseButton(int button) { return held[button]; }
        public static bool GetKeyDown(KeyCode key) { return false; }
        public static bool GetKey(KeyCode key) { return false; }

        public static void PressMouse(int button, Vector3 position)
        {
            mousePosition = position;
            down[button] = held[button] = true;
        }

        public static void ReleaseMouse(int button)
        {
            up[button] = true;
            held[button] = false;
        }

        internal static void EndFrame()
        {
            for (int i = 0; i < 3; i++) down[i] = up[i] = false;
        }
    }

    public enum KeyCode { None, Escape, Return, Space }
}
