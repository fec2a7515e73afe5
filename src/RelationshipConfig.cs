/// <summary>
/// The GameConfig section relationship; the client reads none of its fields.
/// </summary>
public class RelationshipConfig
{
}
