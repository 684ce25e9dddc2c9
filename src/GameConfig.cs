/*
 * Keeps process-wide static flags for gyro, anti-aliasing and path completion, readable without
 * any instance of the component.
 */
using UnityEngine;

public class GameConfig : MonoBehaviour {

	public static bool nGyro = true;
	public static bool nIsAntiAliasing = true;
	static bool isPathOver = false;
	public GameConfig ()
	{

	}


	public static bool IsPathOver {
		get {
			return isPathOver;
		}
		set {
			isPathOver = value;
		}
	}
}
