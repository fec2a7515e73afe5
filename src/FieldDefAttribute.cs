using System;

/// <summary>
/// Column of a cell struct in the data editor: label, width and value type.
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
public class FieldDefAttribute : Attribute
{
    public readonly string Label;
    public readonly int Width;
    public readonly string TypeName;
    public readonly bool ReadOnly;
    public readonly bool Hidden;

    public FieldDefAttribute(string label, int width, string typeName = "int", bool readOnly = false, bool hidden = false)
    {
        Label = label;
        Width = width;
        TypeName = typeName;
        ReadOnly = readOnly;
        Hidden = hidden;
    }
}
