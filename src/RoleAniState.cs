/// <summary>
/// The states of a role's animation.
/// </summary>
public enum RoleAniState
{
    Stand,
    Move,
    Motion,
    Dead,
    RidePetStand,
    RidePetMove,
}
