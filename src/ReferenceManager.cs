using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;

/// <summary>
/// One reference table, read from the streaming assets a row a reference with the row class's
/// LoadReference, and looked up by the row's ID.
/// </summary>
public class ReferenceManager<T> where T : PropDefine, new()
{
    private readonly Dictionary<int, T> references = new Dictionary<int, T>();
    private readonly List<T> ordered = new List<T>();

    public ReferenceManager(string fileName)
    {
        FieldInfo id = typeof(T).GetField("ID");
        ResourceUtilReader reader = new ResourceUtilReader(Path.Combine(Application.streamingAssetsPath, fileName));
        while (reader.NextRow())
        {
            T reference = new T();
            reference.LoadReference(reader);
            references[Convert.ToInt32(id.GetValue(reference))] = reference;
            ordered.Add(reference);
        }
    }

    /// <summary>
    /// The reference with this ID, or null.
    /// </summary>
    public T GetReference(int id)
    {
        T reference;
        references.TryGetValue(id, out reference);
        return reference;
    }

    /// <summary>
    /// Every reference, in the table's order.
    /// </summary>
    public IEnumerable<T> GetEnumerator()
    {
        return ordered;
    }
}
