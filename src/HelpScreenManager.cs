/*
 * Shows one help page at a time and hides the whole screen on close.
 */
using UnityEngine;

public class HelpScreenManager : MonoBehaviour {
	public GameObject[] pages;
	
	public void OnClickClose() {
		this.gameObject.SetActive(false);
	}	

	public void ShowPage(int id) {
		foreach(GameObject page in pages) {
			page.SetActive(false);
		}
		// id must be a valid index into pages.
		pages[id].SetActive(true);
	}
}
