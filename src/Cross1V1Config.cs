/// <summary>
/// The GameConfig section cross_1v1_config; the client reads none of its fields.
/// </summary>
public class Cross1V1Config
{
}
