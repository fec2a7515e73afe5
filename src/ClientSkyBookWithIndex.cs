/// <summary>
/// A slot of the sky books (equipped, bag or storehouse): its index and the book in it, or null.
/// </summary>
public struct ClientSkyBookWithIndex
{
    public ClientSkyBook skybook;
    public int index;
}
