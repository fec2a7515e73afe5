// Stand-in for the Unity engine's Application. persistentDataPath is a writable folder that the host
// or a test may set; streamingAssetsPath is the StreamingAssets folder beside the game assembly.
// LoadLevel loads nothing: at the end of the frame, as a level load finishes, it sends OnLevelWasLoaded
// to the scene's behaviours.
using System;
using System.IO;

namespace UnityEngine
{
    public static class Application
    {
        static string persistent = Path.Combine(Path.GetTempPath(), "UnityPlayer", "persistent");

        public static string persistentDataPath
        {
            get { Directory.CreateDirectory(persistent); return persistent; }
            set { persistent = value; }
        }

        public static string streamingAssetsPath { get { return Path.Combine(AppContext.BaseDirectory, "StreamingAssets"); } }
        public static string dataPath { get { return AppContext.BaseDirectory; } }
        public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
        public static bool isEditor { get { return false; } }
        public static bool isPlaying { get { return true; } }
        public static int loadedLevel { get; private set; }
        public static string loadedLevelName { get; private set; } = string.Empty;
        public static bool isQuitRequested { get; private set; }
        public static int targetFrameRate { get; set; } = 30;

        static bool levelPending;

        public static void LoadLevel(string name) { loadedLevelName = name; levelPending = true; }

        public static void LoadLevel(int index) { loadedLevel = index; levelPending = true; }

        internal static void FinishLevelLoad()
        {
            if (!levelPending) return;
            levelPending = false;
            foreach (GameObject go in Player.Objects())
                if (go.activeInHierarchy)
                    go.SendMessage("OnLevelWasLoaded", loadedLevel, SendMessageOptions.DontRequireReceiver);
        }

        public static void Quit() { isQuitRequested = true; }
    }

    public enum RuntimePlatform { WindowsPlayer, LinuxPlayer, Android, IPhonePlayer }
}
