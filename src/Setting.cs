/*
 * Static holder for the volume, pause, quality and hide-players settings. LoadSetting copies them
 * from a JSON file under persistentDataPath, and SaveLoginDate writes the current values back
 * through one cached ClientSetting. DoGameSetting and GetMaxActiveRole apply the quality level.
 */
using UnityEngine;

public class Setting
{
	public const int QualityLevelLow = 0;
	public const int QualityLevelMiddle = 1;
	public const int QualityLevelHigh = 2;

	public const int Low = 1;
	public const int Middle = 15;
	public const int High = 30;
	
	public static float Volume = 0.5f;
	public static bool Pause = false;
	public static float SoundVolume = 0.5f;
    public static bool SoundPause = false;
	public static int QualityLevel = QualityLevelLow;
	public static bool HideAllPlayer = false;
	private	static ClientSetting clientsetting = null;
	
	
	public static void LoadSetting()
	{
		object obj = LoadtextInMobile.JsonReader<ClientSetting>(Application.persistentDataPath  + "//Setting.txt");
		// If the reader returns null, the default values above stay in place.
		if(obj == null)
		{
			return;
		}
		clientsetting = obj as ClientSetting;
		Pause = clientsetting.Pause;
		// Both volumes are stored as strings in the file, parsed here and written back with
		// ToString.
		Volume = float.Parse(clientsetting.Volume);
		QualityLevel = clientsetting.QualityLevel;
		SoundPause = clientsetting.SoundPause;
		SoundVolume = float.Parse(clientsetting.SoundVolume);
		HideAllPlayer = clientsetting.HideAllPlayer;
	}
	
	public static void DoGameSetting()
	{
		if (QualityLevel == QualityLevelLow)
		{
			if (Camera.mainCamera)
			{
			Camera.mainCamera.cullingMask = -34817;  				
			}
		}

		// Fog is switched off at every quality level.
		RenderSettings.fog = false;
	}
	
	public static void Clear()
	{
		// The next save then builds a fresh ClientSetting.
		clientsetting = null;
	}
	
	public static void SaveLoginDate()
    {
        if (clientsetting == null)
		{
			clientsetting = new ClientSetting();
		}
		
		clientsetting.Pause = Pause;
		clientsetting.Volume = Volume.ToString();
		clientsetting.QualityLevel = QualityLevel;
		clientsetting.SoundPause =  SoundPause;
		clientsetting.SoundVolume = SoundVolume.ToString();
		clientsetting.HideAllPlayer = HideAllPlayer;
		
		LoadtextInMobile.JsonWriter(Application.persistentDataPath  + "//Setting.txt",clientsetting);
    }
	
	public static int GetMaxActiveRole()
	{
		// Low gives 1, Middle gives 15, and any other value gives 30.
		if (QualityLevel == Setting.QualityLevelLow)
		{
			return Setting.Low;
		}
        if (QualityLevel == Setting.QualityLevelMiddle)
		{
			return Setting.Middle;
		}
		return Setting.High;
	}
}
