using System;

/// <summary>
/// The game's shared state that is not the player's: the target the player has selected.
/// </summary>
public static class GameData
{
    public static event Action<ClientRole> SelectedTargetChanged;

    public static ClientRole SelectedTarget;

    /// <summary>
    /// Selects a role as the target; null clears it.
    /// </summary>
    public static void SelectTarget(ClientRole role)
    {
        SelectedTarget = role;
        if (SelectedTargetChanged != null)
        {
            SelectedTargetChanged(role);
        }
    }
}
