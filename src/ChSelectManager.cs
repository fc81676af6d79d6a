using UnityEngine;

public class ChSelectManager : MonoBehaviour {

	public Sprite[] chSprites;
	public static string[] chNameList = {"Zeetish", "Sasha", "Piraka", "Vallia", "Norasa"};
	public static int[] xpUnlock = {1, 5, 10, 15, 20};
}
