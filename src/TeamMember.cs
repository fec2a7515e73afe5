/// <summary>
/// A member of the player's team.
/// </summary>
public class TeamMember
{
    public int Sn;
    public string Name;
    public int Level;
    public int Occupation;
    public int Hp;
    public int MaxHp;
}
