/// <summary>
/// One period of the activity points: an option a task (null where the period has no such task), the
/// points each chest needs and what each chest gives.
/// </summary>
public class ActiveDegreeConfig
{
    public ActiveOption[] options { get; set; }
    public int[] need { get; set; }
    public string[] reward_des { get; set; }
}
