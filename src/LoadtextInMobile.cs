using System;
using System.IO;
using LitJson;

/// <summary>
/// Reads and writes small JSON files on the device.
/// </summary>
public static class LoadtextInMobile
{
    /// <summary>
    /// The object in the file, or null when the file is missing or cannot be read as a T.
    /// </summary>
    public static object JsonReader<T>(string path)
    {
        if (!File.Exists(path))
        {
            return null;
        }
        try
        {
            return JsonMapper.ToObject<T>(File.ReadAllText(path));
        }
        catch (Exception e)
        {
            LOG.Trace("unreadable {0}: {1}", path, e.Message);
            return null;
        }
    }

    public static void JsonWriter(string path, object value)
    {
        File.WriteAllText(path, JsonMapper.ToJson(value));
    }
}
