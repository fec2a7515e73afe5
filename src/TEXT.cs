/// <summary>
/// Fixed texts of the interface.
/// </summary>
public static class TEXT
{
    public const string TASKLIST_TITLE_TEXT = "任务列表";
}
