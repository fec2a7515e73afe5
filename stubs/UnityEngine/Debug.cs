// Stand-in for the Unity engine's Debug: messages go to standard error; errors and exceptions are
// also kept in Player.Errors.
using System;

namespace UnityEngine
{
    public static class Debug
    {
        public static bool quiet;

        public static void Log(object message) { Write("log", message); }
        public static void LogWarning(object message) { Write("warning", message); }

        public static void LogError(object message)
        {
            Player.Errors.Add(new Exception(Convert.ToString(message)));
            Write("error", message);
        }

        public static void LogException(Exception e)
        {
            Player.Errors.Add(e);
            Write("exception", e);
        }

        static void Write(string kind, object message)
        {
            if (!quiet) Console.Error.WriteLine("[" + kind + "] " + message);
        }
    }
}
