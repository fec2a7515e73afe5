using UnityEngine;

/// <summary>
/// A row of the item table, and the colours of the item qualities (ItemQuality).
/// </summary>
public class ItemReference : PropDefine
{
    [Editor("ID,60")]
    public int ID;
    [Editor("名字,100")]
    public string Name;
    [Editor("图标,150")]
    public string IconFile;
    [Editor("品质,60", "ItemQuality")]
    public int Quality;
    [Editor("大类,60", "ItemKind1")]
    public int IK1;
    [Editor("小类,60", "ItemKind3")]
    public int IK3;
    [Editor("使用等级,60")]
    public int NeedLevel;

    private static readonly string[] qualityColors = { "ffffff", "00ff00", "0090ff", "c800ff", "ff9600", "ffff00" };

    public override void LoadReference(ResourceUtilReader resource_reader)
    {
        int.TryParse(resource_reader.GetValueByCol("ID"), out ID);
        Name = resource_reader.GetValueByCol("Name");
        IconFile = resource_reader.GetValueByCol("IconFile");
        int.TryParse(resource_reader.GetValueByCol("Quality"), out Quality);
        int.TryParse(resource_reader.GetValueByCol("IK1"), out IK1);
        int.TryParse(resource_reader.GetValueByCol("IK3"), out IK3);
        int.TryParse(resource_reader.GetValueByCol("NeedLevel"), out NeedLevel);
    }

    /// <summary>
    /// Whether a player of this level may use the item.
    /// </summary>
    public bool MeetLevel(int level)
    {
        return level >= NeedLevel;
    }

    /// <summary>
    /// The colour code of a quality, as "rrggbb"; an unknown quality is white.
    /// </summary>
    private static string ColorCode(int quality)
    {
        return quality >= 0 && quality < qualityColors.Length ? qualityColors[quality] : qualityColors[0];
    }

    public static Color GetColorByQuality(int quality)
    {
        int rgb = System.Convert.ToInt32(ColorCode(quality), 16);
        return new Color(((rgb >> 16) & 0xff) / 255f, ((rgb >> 8) & 0xff) / 255f, (rgb & 0xff) / 255f);
    }

    /// <summary>
    /// The label markup that starts text in the quality's colour, "[rrggbb]".
    /// </summary>
    public static string GetColorStrByQulity(int quality)
    {
        return "[" + ColorCode(quality) + "]";
    }

    /// <summary>
    /// The text in the quality's colour, closed with "[-]".
    /// </summary>
    public static string GetColorByQulity(int quality, string text)
    {
        return GetColorStrByQulity(quality) + text + "[-]";
    }
}
