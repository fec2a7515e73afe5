namespace Module.Log
{
    /// <summary>
    /// Writes the game's trace lines to the engine's log.
    /// </summary>
    public static class Log
    {
        public static void Write(string message)
        {
            UnityEngine.Debug.Log(message);
        }
    }
}
