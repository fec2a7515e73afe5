/// <summary>
/// An element of a list cell of a reference table; the client reads none of its fields.
/// </summary>
public struct AchieveAward
{
}
