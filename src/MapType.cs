/*
 * Declares integer codes for maps, dungeon difficulty, skill cast targets, effect targets and
 * attack filters, each with an EditorEnum label. GetMapTypeName looks up a map type's text through
 * ErrorCodes.GetText. Only CITY through BORN_CITY have their own keys there.
 */
using System;
/// <summary>
/// 地图类型
/// </summary>
public class MapType
{
    [EditorEnum("城市")]
    public const int CITY = 0;
    [EditorEnum("边境")]
    public const int BORDER = 1;
    [EditorEnum("副本")]
    public const int DUNGEON = 2;
    [EditorEnum("战场")]
    public const int BATTLEFIELD = 3;
    [EditorEnum("竞技场")]
    public const int ARENA = 4;
    [EditorEnum("新手村")]
    public const int BORN_CITY = 5;
    [EditorEnum("国家战场")]
    public const int COUNTRY_WAR = 6;
    [EditorEnum("阵营竞技场")]
    public const int CAMP_ARENA = 7;
    [EditorEnum("国家混战场")]
    public const int COUNTRY_MELEE = 8;

    public static string GetMapTypeName(int type)
    {
        switch (type)
        {
            case CITY:
                return ErrorCodes.GetText(ErrorCodes.CITY);
            case BORDER:
                return ErrorCodes.GetText(ErrorCodes.BORDER);
            case DUNGEON:
                return ErrorCodes.GetText(ErrorCodes.DUNGEON);
            case BATTLEFIELD:
                return ErrorCodes.GetText(ErrorCodes.BATTLEFIELD);
            case ARENA:
                return ErrorCodes.GetText(ErrorCodes.ARENA);
            case BORN_CITY:
                return ErrorCodes.GetText(ErrorCodes.BORN_CITY);
            // COUNTRY_WAR (6), CAMP_ARENA (7), COUNTRY_MELEE (8) and any unknown number reach this
            // branch and get the NONE text.
            default:
                return ErrorCodes.GetText(ErrorCodes.NONE);
        }
    }
}
public class DungeonType
{
    [EditorEnum("普通")]
    public const int NORMAL = 0;
    [EditorEnum("困难")]
    public const int HARD = 1;
    [EditorEnum("英雄")]
    public const int HERO = 2;
    [EditorEnum("史诗")]
    public const int EPIC = 3;
    /// <summary>
    /// Single (4) comes after the four difficulty levels 0 to 3 and is the only member with a
    /// mixed-case name.
    /// </summary>
    [EditorEnum("个人")]
    public const int Single = 4;
}
/// <summary>
/// 技能对目标类型
/// </summary>
public class CastTargetType
{
    [EditorEnum("目标")]
    public const int TARGET = 0;
    [EditorEnum("自己")]
    public const int SELF = 1;
    [EditorEnum("可选位置")]
    public const int AREA = 2;
}
/// <summary>
/// 技能效果对目标类型
/// </summary>
public class EffectTargetType
{
    [EditorEnum("敌人")]
    public const int ENEMY = 0;
    [EditorEnum("友军")]
    public const int FRIEND = 1;
    /// <summary>
    /// TEAM is 3 and no member uses 2, so EffectTargetType values are not contiguous.
    /// </summary>
    [EditorEnum("队友")]
    public const int TEAM = 3;
}
/// <summary>
/// 攻击目标类型
/// </summary>
public class TargetFilter
{
    [EditorEnum("无")]
    public const int NONE = 0;
    /// <summary>
    /// According to the labels, these mark the targets an attack does not affect: 1 for players and
    /// 2 for NPCs, while 0 excludes nothing.
    /// </summary>
    [EditorEnum("对玩家无效")]
    public const int PLAYER = 1;
    [EditorEnum("对NPC无效")]
    public const int NPC = 2;
}
