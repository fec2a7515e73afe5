/// <summary>
/// The relations between players under the names the main screen uses; the numbers are
/// RelationshipType's.
/// </summary>
public static class RelationDefine
{
    public const int RELATION_FRIEND = RelationshipType.FRIENDS;
}
