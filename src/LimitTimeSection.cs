/// <summary>
/// One day of the login gift.
/// </summary>
public class LimitTimeSection
{
    public string comment { get; set; }
    public ItemsConfig[] item { get; set; }
}
