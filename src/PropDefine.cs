/// <summary>
/// A row of a reference table; LoadReference fills its fields from the reader's current row.
/// </summary>
public abstract class PropDefine
{
    public virtual void LoadReference(ResourceUtilReader resource_reader)
    {
    }
}
