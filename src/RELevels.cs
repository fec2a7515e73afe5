using UnityEngine;

/// <summary>
/// A level's cell of the room escape: its number and whether it is passed, the next, or locked.
/// </summary>
public class RELevels : MonoBehaviour
{
    public enum State
    {
        Locked,
        Open,
        Passed,
    }

    public UILabel levelLabel;
    public UISprite stateSprite;

    public void Set(int level, State state)
    {
        levelLabel.text = level.ToString();
        stateSprite.spriteName = state == State.Passed ? "level_passed" : state == State.Open ? "level_open" : "level_locked";
    }
}
