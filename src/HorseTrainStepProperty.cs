/// <summary>
/// The GameConfig section horse_train_step; the client reads none of its fields.
/// </summary>
public class HorseTrainStepProperty
{
}
