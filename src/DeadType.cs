/// <summary>
/// The revive dialog's kinds: revive in place only, or also in town.
/// </summary>
public enum DeadType
{
    DeadType_OneOption,
    DeadType_TwoOption,
}
