/// <summary>
/// The GameConfig section tl_common_config; the client reads none of its fields.
/// </summary>
public class LimitTimeCommonConfig
{
}
