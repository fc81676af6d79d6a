using UnityEngine;

public enum RewardType {Diamond, Life, UnlockLevel, LifeDuringPlay};
public enum FreeStuffType {Diamond, Life};

public enum AdNetworkType {None = 0, Admob, Chartboost, StartApp};

public class AdsMaster : MBEnhancer {

	public static AdsMaster Instance;
	// In FreeStuffType order.
	public GameObject[] freeItems;

	void Awake() {
		// Each Awake overwrites Instance, so the last one to wake wins. ShopManager.OnEnable reads
		// it, so this must run before the shop is enabled.
		Instance = this;
	}

	/// <summary>
	/// The free offers are shown only while a rewarded video is ready to play.
	/// </summary>
	public void UpdateFreeItems() {
		// Every free item is shown or hidden together on this one check.
		bool loaded = GoogleMobileAds.Api.RewardBasedVideoAd.Instance.IsLoaded();
		foreach(GameObject item in freeItems) {
			item.SetActive(loaded);
		}
	}
}
