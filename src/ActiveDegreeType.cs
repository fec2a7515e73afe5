/// <summary>
/// The periods of the activity points.
/// </summary>
public enum ActiveDegreeType
{
    Day,
    Week,
    Month,
}
