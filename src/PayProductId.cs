/// <summary>
/// A top-up item's product id at one sign-in service's store.
/// </summary>
public class PayProductId
{
    public AccountType account { get; set; }
    public string id { get; set; }
}
