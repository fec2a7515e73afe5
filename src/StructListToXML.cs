using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

/// <summary>
/// Reads a list cell of a reference table: XmlSerializer XML of an array of a cell struct, such as
/// &lt;ArrayOfMiscConfig&gt;&lt;MiscConfig&gt;...&lt;/MiscConfig&gt;&lt;/ArrayOfMiscConfig&gt;. An empty cell is an empty array.
/// </summary>
public static class StructListToXML
{
    private static readonly Dictionary<Type, XmlSerializer> serializers = new Dictionary<Type, XmlSerializer>();

    public static Type GetStructListType(string name)
    {
        return typeof(StructListToXML).Assembly.GetType(name, true);
    }

    public static Array XMLToArray(string xml, Type arrayType)
    {
        if (string.IsNullOrEmpty(xml) || xml.Trim().Length == 0)
        {
            return Array.CreateInstance(arrayType.GetElementType(), 0);
        }
        XmlSerializer serializer;
        if (!serializers.TryGetValue(arrayType, out serializer))
        {
            serializer = new XmlSerializer(arrayType);
            serializers[arrayType] = serializer;
        }
        using (StringReader reader = new StringReader(xml))
        {
            return (Array)serializer.Deserialize(reader);
        }
    }
}
