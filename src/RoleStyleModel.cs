using UnityEngine;

/// <summary>
/// The avatar preview of a player. The model is drawn by the engine; the preview only knows whose it
/// shows.
/// </summary>
public class RoleStyleModel : MonoBehaviour
{
    public KingCandidate candidate;

    public void SetKingCandidate(KingCandidate cand)
    {
        candidate = cand;
    }

    public void Dispose()
    {
        candidate = null;
    }
}
