/// <summary>
/// The scene's layers.
/// </summary>
public enum ConfigDefineLayer
{
    LAYER_DEFAULT = 0,
    LAYER_UI = 8,
    LAYER_DIALOGUE = 11,
}
