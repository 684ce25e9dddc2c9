/*
 * Groups fixed name strings: four name constants, a prefix, and two static arrays of 9 site names
 * and 27 road names.
 */
using UnityEngine;

public struct SceneName_NGUI
{
	public const string nMainScene = "MainScene";
	public const string nWrittrnScene = "WrittenScene";
	public const string nFreePratice = "FreePractice";

	public const string nStudyScene = "CourseOfStudy";

	/// <summary>
	/// Static but not readonly, so any code can replace or edit these arrays; entries are reached
	/// by position, so inserting one shifts every later index.
	/// </summary>
	public static string[] nSiteNames = { 
		"ZhiJiaoZhuanWan", 
		"S_WanDao", 
		"QiFuLu", 
		"PuDaoQiBu", 
		"DanBianQiao", 
		"XianKuanMen", 
		"CeFangWeiTingChe", 
		"DaoZhuang_YiKu", 
		"LianXuZhangAi"};

	/// <summary>
	/// Indices 17 to 26 hold Leve01 to Leve10; the trailing comma adds no entry.
	/// </summary>
	public static string[] nRoadNames = { 
		"LightExam", 
		"LightExam_Model2", 
		"TeachScene", 
		"T_ZuoZhuan", 
		"T_YouZhuan", 
		"ShiZiLuKou_ZhiXing",
		"ShiZiLuKou_ZuoZhuan",
		"LuBian_ChuiZhi_ShangLu", 
		"LuBian_PingXing_ShangLu", 
		"LuBian_45Du_TingChe",
		"LuBian_PingXing_TingChe",
		"LuBian_ChuiZhi_TingChe",
		"ChaoChe",
		"KuanDao_DiaoTou",
		"ZhaiDao_DiaoTou",
		"Jie_DuiMian_CheDao_DiaoTou",
		"Jie_BenFang_CheDao_DiaoTou",
		"Leve01", 
		"Leve02", 
		"Leve03", 
		"Leve04",
		"Leve05",
		"Leve06",
		"Leve07",
		"Leve08",
		"Leve09",
		"Leve10",
	};

	public const string nDemoPrefix = "Demo_";
}
