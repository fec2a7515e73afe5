/// <summary>
/// A grab of the lucky red envelope: when, who, and the gold they got.
/// </summary>
public class LuckRedEnvelopeLog
{
    public string time;
    public string name;
    public int amount;

    public LuckRedEnvelopeLog(string time, string name, int amount)
    {
        this.time = time;
        this.name = name;
        this.amount = amount;
    }
}
