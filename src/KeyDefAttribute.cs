using System;

/// <summary>
/// What one parameter column (p1, p2, ...) means for the function code it is put on; a code carries
/// one of these for each column it uses.
/// </summary>
[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
public class KeyDefAttribute : Attribute
{
    public readonly string Column;
    public readonly string Label;
    public readonly string TypeName;

    public KeyDefAttribute(string column, string label, string typeName)
    {
        Column = column;
        Label = label;
        TypeName = typeName;
    }
}
