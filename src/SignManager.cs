/// <summary>
/// The GameConfig section sign_manager; the client reads none of its fields.
/// </summary>
public class SignManager
{
}
