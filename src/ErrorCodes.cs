using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// Result codes and the player-facing texts, by code. The texts are the table ErrorCodes.txt in the
/// streaming assets, a row a code; a text holds the {n} placeholders its callers fill.
/// </summary>
public static class ErrorCodes
{
    // codes
    public const int NONE = 0;
    public const int CAMP_SHU = 1;
    public const int CAMP_WEI = 2;
    public const int CAMP_WU = 3;
    public const int CAMP_SHU_COLOR = 4;
    public const int CAMP_WEI_COLOR = 5;
    public const int CAMP_WU_COLOR = 6;
    public const int CITY = 7;
    public const int BORDER = 8;
    public const int DUNGEON = 9;
    public const int BATTLEFIELD = 10;
    public const int ARENA = 11;
    public const int BORN_CITY = 12;
    public const int EQUIP_PROTECTION_HEAD = 13;
    public const int EQUIP_PROTECTION_NECK = 14;
    public const int EQUIP_PROTECTION_SHOULDER = 15;
    public const int EQUIP_PROTECTION_BODY = 16;
    public const int EQUIP_PROTECTION_BELT = 17;
    public const int EQUIP_PROTECTION_FOREARM = 18;
    public const int EQUIP_PROTECTION_RING = 19;
    public const int EQUIP_PROTECTION_CRUS = 20;
    public const int EQUIP_PROTECTION_DECOR = 21;
    public const int EQUIP_ARMS_WEAPON = 22;
    // end of codes

    private static Dictionary<int, string> texts;

    public static bool IsOK(int code)
    {
        return code == NONE;
    }

    public static string GetText(int code)
    {
        if (texts == null)
        {
            Load();
        }
        string text;
        return texts.TryGetValue(code, out text) ? text : code.ToString();
    }

    public static string GetTextFormat(int code, params object[] args)
    {
        return string.Format(GetText(code), args);
    }

    private static void Load()
    {
        texts = new Dictionary<int, string>();
        ResourceUtilReader reader = new ResourceUtilReader(Path.Combine(Application.streamingAssetsPath, "ErrorCodes.txt"));
        while (reader.NextRow())
        {
            int id;
            if (int.TryParse(reader.GetValueByCol("ID"), out id))
            {
                texts[id] = reader.GetValueByCol("Text").Replace("\\n", "\n");
            }
        }
    }
}
