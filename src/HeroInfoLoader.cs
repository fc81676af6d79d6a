/*
 * On Start, finds the HeroInfo cards beneath this object and fills each with the name, sprite and
 * unlock value from ChSelectManager, plus the local description, matched by index.
 */
using UnityEngine;

public class HeroInfoLoader : MonoBehaviour {

	public ChSelectManager chSM;
	private HeroInfo[] heroInfo;
	private string[] heroDesc = {"Zeetish is Fast, Zeetish is strong. You better don't ditch her. He is ultimate.",
		"Sasha is Cute and Sharp as Knife. Sasha Knows How to live",
		"Fighter is equipped, Piraka is Tough, Fighter Knows his target.", "Vallia looks innocent but is very clever. Vallia Finds Enemy easily.", "Norasa looks Cute but is very clever. It Finds Enemy easily."};

	void Start() {
		heroInfo = GetComponentsInChildren<HeroInfo>();
		LoadInfo();
	}

	void LoadInfo() {
		// The cards' order in the hierarchy decides which hero each card shows, and each array
		// must hold at least as many entries as there are cards.
		for(int i = 0; i < heroInfo.Length; i++) {
			heroInfo[i].SetValue(ChSelectManager.chNameList[i], heroDesc[i], chSM.chSprites[i], ChSelectManager.xpUnlock[i]);
		}
	}
}
