/// <summary>
/// The player's settings as Setting.txt stores them; volumes are kept as text.
/// </summary>
public class ClientSetting
{
    public bool Pause;
    public string Volume;
    public int QualityLevel;
    public bool SoundPause;
    public string SoundVolume;
    public bool HideAllPlayer;
}
