// Stand-in for the Unity engine's Time: one Player.RunFrame advances it by one frame.
namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; private set; }
        public static float deltaTime { get; private set; }
        public static float unscaledDeltaTime { get; private set; }
        public static float realtimeSinceStartup { get; private set; }
        public static int frameCount { get; private set; }
        public static float timeScale { get; set; } = 1f;
        public static float fixedDeltaTime { get; set; } = 0.02f;

        internal static void Advance(float dt)
        {
            unscaledDeltaTime = dt;
            deltaTime = dt * timeScale;
            time += deltaTime;
            // This is the sum of the frame lengths passed to Advance, not a wall clock as in
            // Unity, so it stands still between frames.
            realtimeSinceStartup += dt;
            frameCount++;
        }
    }
}
