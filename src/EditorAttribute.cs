using System;

/// <summary>
/// Column header of a reference table field for the data editor: "label,width", with an optional
/// type name that the editor offers values of.
/// </summary>
[AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
public class EditorAttribute : Attribute
{
    public enum ExportType
    {
        Both,
        ClientOnly,
        ServerOnly,
    }

    public readonly string Header;
    public readonly string TypeName;
    public ExportType Export { get; set; }

    public EditorAttribute(string header)
    {
        Header = header;
    }

    public EditorAttribute(string header, string typeName)
        : this(header)
    {
        TypeName = typeName;
    }
}
