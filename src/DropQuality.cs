/// <summary>
/// Item qualities under the names the sky books use; the numbers are ItemQuality's.
/// </summary>
public enum DropQuality
{
    WHITE = ItemQuality.WHITE,
    GREEN = ItemQuality.GREEN,
    BLUE = ItemQuality.BLUE,
    PURPLE = ItemQuality.PURPLE,
    YELLOW = ItemQuality.YELLOW,
}
