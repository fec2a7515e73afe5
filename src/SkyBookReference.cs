/*
 * Loads a row of the sky book table from the reader's named columns. Number cells go through
 * int.TryParse, which leaves 0 for an empty or unreadable cell. The two list cells go through
 * StructListToXML into arrays of cell structs, and an empty list cell becomes an empty array. Once
 * both arrays are read, the effects are grouped by level in EffectDictConfig.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// A row of the sky book table: name, quality, top level, sell price, the effects by level and the
/// levels' costs.
/// </summary>
public class SkyBookReference : PropDefine
{
    [Editor("ID,60")]
    public int ID;
    [Editor("名字,100")]
    public string Name;
    [Editor("品质,60", "ItemQuality")]
    public int Quality;
    [Editor("最高等级,60")]
    public int MaxLevel;
    [Editor("出售价格,60")]
    public int Price;
    [Editor("效果,200")]
    public SkyBookEffectConfig[] Effects;
    [Editor("等级,200")]
    public SkyBookLevelConfig[] LevelConf;

    /// <summary>
    /// The effects by the level they come at.
    /// </summary>
    public Dictionary<int, List<SkyBookEffectConfig>> EffectDictConfig = new Dictionary<int, List<SkyBookEffectConfig>>();

    public override void LoadReference(ResourceUtilReader resource_reader)
    {
        int.TryParse(resource_reader.GetValueByCol("ID"), out ID);
        Name = resource_reader.GetValueByCol("Name");
        int.TryParse(resource_reader.GetValueByCol("Quality"), out Quality);
        int.TryParse(resource_reader.GetValueByCol("MaxLevel"), out MaxLevel);
        int.TryParse(resource_reader.GetValueByCol("Price"), out Price);
        try
        {
            Effects = (SkyBookEffectConfig[])StructListToXML.XMLToArray(resource_reader.GetValueByCol("Effects"), StructListToXML.GetStructListType("SkyBookEffectConfig[]"));
            LevelConf = (SkyBookLevelConfig[])StructListToXML.XMLToArray(resource_reader.GetValueByCol("LevelConf"), StructListToXML.GetStructListType("SkyBookLevelConfig[]"));
        }
        catch (Exception e)
        {
            // A malformed list cell is rethrown with the row's ID, which was parsed just before,
            // so the bad row can be found.
            throw new Exception(string.Format("ID:{0} {1} ", ID, e.ToString()));
        }
        foreach (SkyBookEffectConfig effect in Effects)
        {
            // Several effects may share a level; each one is appended to that level's list in the
            // cell's order.
            if (!EffectDictConfig.ContainsKey(effect.level))
            {
                EffectDictConfig[effect.level] = new List<SkyBookEffectConfig>();
            }
            EffectDictConfig[effect.level].Add(effect);
        }
    }
}
