/// <summary>
/// The GameConfig section client_strings: strings the client shows.
/// </summary>
public class ClientConstString
{
    public string[] CountryVoteTips { get; set; }

    /// <summary>
    /// Formatted with the declaring camp as {0}, and the target camp as {1} where one is named.
    /// </summary>
    public string CountryDeclareWarHint { get; set; }

    public string TimeLimitItemExchangeContent { get; set; }
}
