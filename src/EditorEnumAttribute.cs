using System;

/// <summary>
/// The label a constant shows in the data editor; a parent value groups it under another constant,
/// and a display format says how a value of it is written.
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
public class EditorEnumAttribute : Attribute
{
    public readonly string Label;
    public readonly int Parent = -1;
    public readonly string DisplayFormat;

    public EditorEnumAttribute(string label)
    {
        Label = label;
    }

    public EditorEnumAttribute(int parent, string label)
        : this(label)
    {
        Parent = parent;
    }

    public EditorEnumAttribute(string label, string displayFormat)
        : this(label)
    {
        DisplayFormat = displayFormat;
    }
}
