/// <summary>
/// The sign-in services a platform logs in with.
/// </summary>
public enum AccountType
{
    none,
    lb,
}
