/*
 * Static, mutable settings shared program-wide: fixed ids and server details, display and feature
 * switches, plus runtime flags.
 */
using UnityEngine;

public static class UCConfig {

	public static int cpid = 0;
    public static int gameid = 0;
    public static int serverid = 2711;
	public static string servername = "三国战神";
    
    public static bool debugMode = false;
    public static int logLevel = 2;

    public static int orientation = 1;

    public static bool enablePayHistory = false;
    public static int loginUISwitch = 1;

    public static bool enableLogout = false;

    /// <summary>
    /// These three start false or zero and record initialisation and login progress at runtime.
    /// </summary>
    public static bool inited = false;
    public static int initRetryTimes = 0;
    public static bool logined = false;

}
