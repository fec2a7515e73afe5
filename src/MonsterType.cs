/// <summary>
/// The kinds of monsters (RoleReference.monster_type).
/// </summary>
public static class MonsterType
{
    public const int NORMAL = 0;
    public const int ELITE = 1;
    public const int BOSS = 2;
    public const int WORLD_BOSS = 3;

    public static bool IsBoss(int monsterType)
    {
        return monsterType == BOSS || monsterType == WORLD_BOSS;
    }
}
