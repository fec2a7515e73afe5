/// <summary>
/// The occupations of the players, the generals of the three kingdoms' styles.
/// </summary>
public static class GeneralOccupation
{
    public const int Shu = 0;
    public const int Wei = 1;
    public const int Wu = 2;
}
