/// <summary>
/// An animation clip of a role's appearance and where it is loaded from.
/// </summary>
public struct RoleAnimationConfig
{
    public string Name;
    public string ClipPath;
}
