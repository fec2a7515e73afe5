/// <summary>
/// The GameConfig section horse_train_fight_value_config; the client reads none of its fields.
/// </summary>
public class HorseTrainFightValueConfig
{
}
