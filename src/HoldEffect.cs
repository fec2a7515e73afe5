using System.Reflection;

/// <summary>
/// Texts of the held effects (HoldEffectType).
/// </summary>
public static class HoldEffect
{
    /// <summary>
    /// The effect's label, as the data editor shows it; empty for an unknown effect.
    /// </summary>
    public static string GetDisplayCaption(int funcid)
    {
        foreach (FieldInfo field in typeof(HoldEffectType).GetFields(BindingFlags.Public | BindingFlags.Static))
        {
            if (field.IsLiteral && (int)field.GetValue(null) == funcid)
            {
                EditorEnumAttribute label = (EditorEnumAttribute)System.Attribute.GetCustomAttribute(field, typeof(EditorEnumAttribute));
                return label == null ? string.Empty : label.Label;
            }
        }
        return string.Empty;
    }
}
