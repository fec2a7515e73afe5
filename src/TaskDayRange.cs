/// <summary>
/// Weekday codes from 1 for Monday to 7 for Sunday. No code is 0, unlike Sunday in DayOfWeek.
/// </summary>
public class TaskDayRange
{
    [EditorEnum("周一")]
    public const int Monday = 1;
    [EditorEnum("周二")]
    public const int Tuesday = 2;
    [EditorEnum("周三")]
    public const int Wendesday = 3;
    [EditorEnum("周四")]
    public const int Thursday = 4;
    [EditorEnum("周五")]
    public const int Friday = 5;
    [EditorEnum("周六")]
    public const int Saturday = 6;
    [EditorEnum("周日")]
    public const int Sunday = 7;


}
