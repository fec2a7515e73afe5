/// <summary>
/// The GameConfig section yyb_award_config; the client reads none of its fields.
/// </summary>
public class YingYongBaoAwardConfig
{
}
