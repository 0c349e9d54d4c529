// Stand-in for the AdMob banner plug-in's manager: refresh is logged and counted; no ads are shown.
using UnityEngine;

public class AdMobManager {
	/// <summary>Always present.</summary>
	public static AdMobManager instance { get; } = new AdMobManager();

	public int refreshCount { get; private set; }

	public void refresh() {
		refreshCount++;
		Debug.Log("AdMob: refresh");
	}
}
