/// <summary>
/// The ranks in a group.
/// </summary>
public static class GroupMemberType
{
    public const int MEMBER = 0;
    public const int ELDER = 1;
    public const int VICE_LEADER = 2;
    public const int LEADER = 3;

    /// <summary>
    /// Whether the rank may invite players.
    /// </summary>
    public static bool IsHaveCompetence(int type)
    {
        return type >= ELDER;
    }
}
