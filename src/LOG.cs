/// <summary>
/// Trace output of the game, through Module.Log.
/// </summary>
public static class LOG
{
    public static void Trace(string format, params object[] args)
    {
        Module.Log.Log.Write(args.Length == 0 ? format : string.Format(format, args));
    }
}
