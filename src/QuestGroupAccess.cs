using UnityEngine;

/// <summary>
/// 任务组接受类型
/// </summary>
public class QuestGroupAccess
{
    /// <summary>
    /// Default access value 0 lets every player take the quest group.
    /// </summary>
    [EditorEnum("所有人")]
    public const int All = 0;
}
