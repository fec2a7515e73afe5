/// <summary>
/// The GameConfig section horse_train_max; the client reads none of its fields.
/// </summary>
public class HorseTrainMaxProperty
{
}
