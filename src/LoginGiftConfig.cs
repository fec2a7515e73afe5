/// <summary>
/// The GameConfig section logingift_config: a gift a day of the login gift activity.
/// </summary>
public class LoginGiftConfig
{
    public LimitTimeSection[] items { get; set; }
}
