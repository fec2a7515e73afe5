/*
 * Attribute that carries a name plus optional text and number. Each constructor chains to a
 * shorter one, so Name is always set, and Data and Tag otherwise stay null or 0. Empty is one
 * shared blank instance.
 */
using System;

/// <summary>
/// 描述特性
/// </summary>
public class DescribeAttribute : Attribute
{
    public string Name;
    public readonly string Data;
    public readonly int Tag;

    public DescribeAttribute(string name)
    {
        Name = name;
    }

    public DescribeAttribute(string name, string data)
        : this(name)
    {
        Data = data;
    }

    public DescribeAttribute(string name, int tag)
        : this(name)
    {
        Tag = tag;
    }

    public DescribeAttribute(string name, string data, int tag)
        : this(name, data)
    {
        Tag = tag;
    }

    public static readonly DescribeAttribute Empty = new DescribeAttribute(string.Empty, string.Empty, 0);
}
