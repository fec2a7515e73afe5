using System.Collections.Generic;
using System.IO;
using System.Text;

/// <summary>
/// Reads one tab-separated table: the first line holds the column names, each further line a row.
/// A column that the table does not have, or a short row, reads as an empty value.
/// </summary>
public class ResourceUtilReader
{
    private readonly Dictionary<string, int> columns = new Dictionary<string, int>();
    private readonly List<string[]> rows = new List<string[]>();
    private int current = -1;

    public ResourceUtilReader(string path)
        : this(File.ReadAllText(path, Encoding.UTF8), true)
    {
    }

    public ResourceUtilReader(string text, bool isText)
    {
        string[] lines = text.Replace("\r\n", "\n").Split('\n');
        string[] names = lines[0].TrimStart('\uFEFF').Split('\t');
        for (int i = 0; i < names.Length; i++)
        {
            columns[names[i].Trim()] = i;
        }
        for (int i = 1; i < lines.Length; i++)
        {
            if (lines[i].Length > 0)
            {
                rows.Add(lines[i].Split('\t'));
            }
        }
    }

    public int RowCount
    {
        get { return rows.Count; }
    }

    /// <summary>
    /// Moves to the next row; false after the last one.
    /// </summary>
    public bool NextRow()
    {
        current++;
        return current < rows.Count;
    }

    public string GetValueByCol(string col)
    {
        int index;
        if (current < 0 || current >= rows.Count || !columns.TryGetValue(col, out index))
        {
            return string.Empty;
        }
        string[] row = rows[current];
        return index < row.Length ? row[index] : string.Empty;
    }
}
