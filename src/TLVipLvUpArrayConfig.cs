/// <summary>
/// The GameConfig section tl_vip_lvup; the client reads none of its fields.
/// </summary>
public class TLVipLvUpArrayConfig
{
}
