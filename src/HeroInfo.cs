/*
 * Fills one hero card's title, portrait and XP line from the given values.
 */
using UnityEngine;
using UnityEngine.UI;

public class HeroInfo : MonoBehaviour {

	public Image chImage;
	public Text textTitle;
	public Text textDesc;
	public Text textXP;

	public void SetValue(string tString, string dString, Sprite sp, int xp) {
		this.textTitle.text = tString;
		this.textDesc.text = dString;
		this.chImage.sprite = sp;
		this.textXP.text = "XP " + xp;
	}

	/// <summary>
	/// For a locked hero: the description is left as it was, and the XP line shows the unlock level
	/// instead.
	/// </summary>
	public void SetValue(string tString, Sprite sp, int xp) {
		this.textTitle.text = tString;
		this.chImage.sprite = sp;
		this.textXP.text = "Unlocks From Level: " + xp;
	}
}
