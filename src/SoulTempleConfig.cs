/// <summary>
/// The GameConfig section soul_temple; the client reads none of its fields.
/// </summary>
public class SoulTempleConfig
{
}
