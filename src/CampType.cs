/// <summary>
/// Defines camp numbers and turns them into display text. CampType uses 0 to 2 as the three player
/// camps, with the SHU, WEI and WU aliases on them. It uses 3 to 5 for further camps and 99 to 101
/// for special settings. IsPlayerCamp accepts only the range from A up to but not including
/// MAX_PLAYER_CAMP. The name methods switch on the camp and pass an ErrorCodes key to
/// ErrorCodes.GetText; any other value gets the NONE key. MapCampType repeats 0 to 2 for maps and
/// adds -1 for none.
/// </summary>
public class PVPMode
{
    public const int PEACE = 0;
    public const int MASSACRE = 1;// 混战
}

public class CampType
{
    [EditorEnum("阵营一")]
    public const int A = 0;
    [EditorEnum("阵营二")]
    public const int B = 1;
    [EditorEnum("阵营三")]
    public const int C = 2;
    public const int CAMP_TYPE_SHU = A;
    public const int CAMP_TYPE_WEI = B;
    public const int CAMP_TYPE_WU = C;
    public const int MAX_PLAYER_CAMP = 3; //合服的时候COPY用到

    [EditorEnum("阵营四")]
    public const int D = 3; //MaxCapacity.xls 怪物会读到此阵营值
    [EditorEnum("阵营五")]
    public const int E = 4;
    [EditorEnum("阵营六")]
    public const int F = 5;

    /// <summary>
    /// This has the same value as D, so a monster on the default camp is in the fourth camp, and
    /// IsPlayerCamp returns false for it.
    /// </summary>
    public const int DEFAULT_MONSTER_CAMP = 3;
    [EditorEnum("全部友好")]
    public const int FRIEND = 99;
    [EditorEnum("初始阵营")]
    public const int BORN = 100;
    [EditorEnum("玩家友好")]
    public const int PLAYER_FIREND = 101; //怪物玩家视作友善单位
    /// <summary>
    /// 是否是玩家阵营
    /// </summary>
    /// <param name="camp"></param>
    /// <returns></returns>
    public static bool IsPlayerCamp(int camp)
    {
        // This is a range check, not a list of A, B and C. For example, 2 passes, while 3 (D, also
        // DEFAULT_MONSTER_CAMP), -1 and 99 to 101 all fail.
        if (camp < CampType.A || camp >= CampType.MAX_PLAYER_CAMP)
        {
            return false;
        }
        return true;
    }

    public static string GetCampName(int camp)
    {
        switch (camp)
        {
            case A:
                return ErrorCodes.GetText(ErrorCodes.CAMP_SHU);
            case B:
                return ErrorCodes.GetText(ErrorCodes.CAMP_WEI);
            case C:
                return ErrorCodes.GetText(ErrorCodes.CAMP_WU);
            default:
                return ErrorCodes.GetText(ErrorCodes.NONE);
        }
    }
    public static string GetCampColorName(int camp)
    {
        switch (camp)
        {
            case A:
                return ErrorCodes.GetText(ErrorCodes.CAMP_SHU_COLOR);
            case B:
                return ErrorCodes.GetText(ErrorCodes.CAMP_WEI_COLOR);
            case C:
                return ErrorCodes.GetText(ErrorCodes.CAMP_WU_COLOR);
            default:
                return ErrorCodes.GetText(ErrorCodes.NONE);
        }
    }
    /// <summary>
    /// Its switch and its keys are the same as in GetCampColorName, so it returns the same text for
    /// every camp.
    /// </summary>
    public static string GetSpecielCampColorName(int camp)
    {
        switch (camp)
        {
            case A:
                return ErrorCodes.GetText(ErrorCodes.CAMP_SHU_COLOR);
            case B:
                return ErrorCodes.GetText(ErrorCodes.CAMP_WEI_COLOR);
            case C:
                return ErrorCodes.GetText(ErrorCodes.CAMP_WU_COLOR);
            default:
                return ErrorCodes.GetText(ErrorCodes.NONE);
        }
    }
}
public class MapCampType
{
    [EditorEnum("蜀")]
    public const int A = 0;
    [EditorEnum("魏")]
    public const int B = 1;
    [EditorEnum("吴")]
    public const int C = 2;
    /// <summary>
    /// NONE is -1, so GetMapCampName sends it to its default branch.
    /// </summary>
    [EditorEnum("无")]
    public const int NONE = -1;
    /// <summary>
    /// 获得地图阵营名
    /// </summary>
    public static string GetMapCampName(int camp)
    {
        switch (camp)
        {
            case A:
                return ErrorCodes.GetText(ErrorCodes.CAMP_SHU);
            case B:
                return ErrorCodes.GetText(ErrorCodes.CAMP_WEI);
            case C:
                return ErrorCodes.GetText(ErrorCodes.CAMP_WU);
            default:
                return ErrorCodes.GetText(ErrorCodes.NONE);
        }
    }
}
