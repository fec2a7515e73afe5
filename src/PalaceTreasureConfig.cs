/// <summary>
/// The GameConfig section palace_treasure_config; the client reads none of its fields.
/// </summary>
public class PalaceTreasureConfig
{
}
