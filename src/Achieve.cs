/// <summary>
/// Holds the integer codes that achievement data uses: the kinds of condition an achievement can
/// check, and two levels of category in AchieveKind1 and AchieveKind2. Every code is a public int
/// constant with an EditorEnum label. Stored values and comparisons are therefore plain ints, and
/// nothing here checks that a value is one of the listed codes. Condition codes run from 1 to 19
/// without gaps.
/// </summary>
public class AchieveConditionType
{
    [EditorEnum("参加活动")]
    public const int JoinActivity = 1;
    [EditorEnum("完成副本")]
    public const int CompleteDungeon = 2;
    [EditorEnum("排名")]
    public const int Ranking = 3;
    [EditorEnum("提升等级")]
    public const int LevelUp = 4;
    [EditorEnum("连续登录")]
    public const int LoginContinue = 5;
    [EditorEnum("杀死玩家")]
    public const int KillPlayer = 6;
    [EditorEnum("拥有元宝")]
    public const int Amount = 7;
    [EditorEnum("拥有铜钱")]
    public const int Money = 8;
    [EditorEnum("战斗力达至")]
    public const int FightValue = 9;
    [EditorEnum("天书装备")]
    public const int SkyBook = 10;
    [EditorEnum("装备")]
    public const int Equip = 11;
    [EditorEnum("神兵")]
    public const int GodWeapon = 12;
    [EditorEnum("魂石")]
    public const int SoulStone = 13;
    [EditorEnum("占星")]
    public const int Stars = 14;
    [EditorEnum("羽翼")]
    public const int Wing = 15;
    [EditorEnum("战魂")]
    public const int Soul = 16;
    [EditorEnum("坐骑")]
    public const int Horse = 17;
    [EditorEnum("阵法位")]
    public const int SoulDeploy = 18;
    [EditorEnum("荣誉")]
    public const int Honour = 19;
}
/// <summary>
/// Unlike AchieveConditionType, these start at 0, so 0 here is a real category (Mingyangtianxia)
/// and not an unset value.
/// </summary>
public class AchieveKind1
{
    [EditorEnum("名扬天下")]
    public const int Mingyangtianxia = 0;
    [EditorEnum("三国人生")]
    public const int Sanguorensheng = 1;
    [EditorEnum("步步高升")]
    public const int Bubugaosheng = 2;
    [EditorEnum("天下无双")]
    public const int Tianxiawusuang = 3;
}
public class AchieveKind2
{

    /// <summary>
    /// The leading EditorEnum number groups the codes. Group 0 is WORLD_BOSS through COUNTRY_WAR
    /// plus BOAT_ARROW, group 1 is LEVEL through PERSONAL_MONEY, group 2 is SKY_BOOK through WING,
    /// and group 3 is RANK.
    /// </summary>
    [EditorEnum(0, "蛮族入侵")]
    public const int WORLD_BOSS = 0;
    [EditorEnum(0, "千里走单骑")]
    public const int RIDE_ALONE = 1;
    [EditorEnum(0, "御前比武")]
    public const int IMPERIAL_CONTEST = 2;
    [EditorEnum(0, "竞技场")]
    public const int PVP = 3;
    [EditorEnum(0, "群英会")]
    public const int ELITEDUNGEON = 4;
    [EditorEnum(0, "答题")]
    public const int QUESTION_AWARD = 5;
    [EditorEnum(0, "战神塔")]
    public const int MARSTOWER = 6;
    [EditorEnum(0, "群雄逐鹿")]
    public const int Warlords = 7;
    [EditorEnum(0, "剧情副本")]
    public const int STORY_DUNGEON = 8;
    [EditorEnum(0, "国战")]
    public const int COUNTRY_WAR = 9;

    /// <summary>
    /// The values jump from 9 to 11 and later skip 13, 15 and 26, so the codes are not a dense
    /// index.
    /// </summary>
    [EditorEnum(1, "角色等级")]
    public const int LEVEL = 11;

    [EditorEnum(1, "登录")]
    public const int LOGIN = 12;

    [EditorEnum(1, "国家")]
    public const int COUNTRY = 14;

    [EditorEnum(1, "个人记录")]
    public const int PERSONAL_RECORD = 16;

    [EditorEnum(1, "个人财富")]
    public const int PERSONAL_MONEY = 17;

    [EditorEnum(2, "天书")]
    public const int SKY_BOOK = 18;

    [EditorEnum(2, "占星")]
    public const int STAR = 19;

    [EditorEnum(2, "装备")]
    public const int EQUIP = 20;

    [EditorEnum(2, "神兵")]
    public const int GODWEAPON = 21;

    [EditorEnum(2, "马匹驯养")]
    public const int HORSE = 22;

    [EditorEnum(2, "战魂培养")]
    public const int SOUL = 23;

    [EditorEnum(2, "羽翼成长")]
    public const int WING = 24;

    [EditorEnum(3, "排行榜")]
    public const int RANK = 25;

    /// <summary>
    /// Its group is 0 although its value, 27, comes after the group 3 entry, so the group must be
    /// read from the attribute and not from the number.
    /// </summary>
    [EditorEnum(0, "草船借箭")]
    public const int BOAT_ARROW = 27;
}
