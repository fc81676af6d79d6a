using UnityEngine;

public static class Util {

	public static int GetLastLevelPlayed() {
		return PlayerPrefs.GetInt("LastLevelPlayed");
	}
}
