/*
 * Holds process-wide static settings: a level cap, language, place, mode and chapter choice, site
 * and road type, and sound, quality and loading switches, all writable by any code.
 */
using UnityEngine;

public class GameConfig_NGUI {
	
	/// <summary>
	/// Being const, the value 34 is compiled into every place that reads it.
	/// </summary>
	public const int nLevelMax = 34;

	
	public static Language_NGUI nLanguage = Language_NGUI.Chinese;
	public static GamePlace_NGUI nGamePlace = GamePlace_NGUI.Written;
	public static GameMode_NGUI nGameMode = GameMode_NGUI.Exam;
	
	public static WrittenType_NGUI nWrittenType;
	public static int nChapterIndex;
	public static int nChapterWritten1 = 4;
	public static int nChapterWritten4 = 7;
	public static SiteType nSiteType = SiteType.RampStart;
	public static RoadType nRoadType = RoadType.Cross_Left;
	public static int nLevel;

	public static bool nSound = true;
	public static bool nSoundCar = true;
	public static bool nQualitySettings = true;
	public static bool nLoadBytes = false;
}
