/// <summary>
/// Numbers shown in the digit fonts (damage, levels, counts).
/// </summary>
public static class DamageInfo
{
    public enum NumberType
    {
        NumberType_Red,
        NumberType_Green,
        NumberType_Yellow,
    }

    /// <summary>
    /// The text of a number for a label that uses the font of the type; the label's font draws the
    /// digits, so the text is the plain number.
    /// </summary>
    public static string getNumberString(int number, NumberType type)
    {
        return number.ToString();
    }
}
