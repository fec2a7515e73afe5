/// <summary>
/// A window that the start sets up once (its static Initialize registers its openers).
/// </summary>
public interface IUIEntry
{
    int GetDefineID();
}
