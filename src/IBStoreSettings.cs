/// <summary>
/// The GameConfig section store_setting; the client reads none of its fields.
/// </summary>
public class IBStoreSettings
{
}
