/// <summary>
/// The conditions that complete a quest.
/// </summary>
public class QuestCompleteCondition
{
    public class Base
    {
        /// <summary>
        /// The text of a condition, as the tracker shows it.
        /// </summary>
        public class CompleteDescInfo
        {
            public string Text;
        }
    }
}
