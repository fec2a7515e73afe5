/// <summary>
/// Where an action's effect is put on a role.
/// </summary>
public enum EventPart
{
    RolePart,
}
