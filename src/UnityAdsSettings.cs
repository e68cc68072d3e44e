/*
 * An asset holding the Unity Ads game IDs, the test mode switch and log-level switches. The
 * constructor fills both IDs with the default constants, so unset IDs hold those strings.
 */
using UnityEngine;

public class UnityAdsSettings : ScriptableObject {

	public const string defaultIosGameId = "IOS_GAME_ID";
	public const string defaultAndroidGameId = "ANDROID_GAME_ID";

	public string iosGameId;
	public string androidGameId;

	public bool showInfoLogs;
	public bool showDebugLogs;

	public bool enableTestMode = true;
	public bool showWarningLogs = true;
	public bool showErrorLogs = true;

	public UnityAdsSettings()
	{
		iosGameId = defaultIosGameId;
		androidGameId = defaultAndroidGameId;
	}
}
