using UnityEngine;
using XYGame;

/// <summary>
/// The start of the game, on an object of the first scene: it loads the settings, the config and the
/// tables, sets up the windows' entries, brings up the platform and logs in; the server's answer
/// enters the game and opens the main screen.
/// </summary>
public class GameManager : MonoBehaviour
{
    public static bool isInGame;
    private static bool entriesInitialized;

    void Awake()
    {
        DontDestroyOnLoad(gameObject);
        Setting.LoadSetting();
        Setting.DoGameSetting();
        ServerSetting.Load();
        Global.Load();
        LoginStrategy.RegisterHandlers();
        GamePL.RegisterHandlers();
        MainPlayer.RegisterHandlers();
        World.RegisterHandlers();
        ActivityData.RegisterHandlers();
        Chat.RegisterHandlers();
        Treasury.RegisterHandlers();
        EventSubMessageProcessor.RegisterHandlers();
        if (!entriesInitialized)
        {
            // Each entry registers openers that may be registered once only.
            entriesInitialized = true;
            MianFaceUI.Initialize();
            CountryMeleeEndUI.Initialize();
            FeteSwordUI.Initialize();
            FeteSwordRewardUI.Initialize();
            RoomEscapeUI.Initialize();
            LimitTimeExchangeItem.Initialize();
        }
        GamePL.Init();
    }

    void Update()
    {
        NetClient.Update();
        if (isInGame)
        {
            ActivityManager.Update();
        }
    }

    /// <summary>
    /// The login was answered: enter the map the server names and open the main screen.
    /// </summary>
    public static void EnterGame(int mapId)
    {
        World.EnterMap(mapId);
        isInGame = true;
        MianFaceUI.CreateMianFace();
    }
}
