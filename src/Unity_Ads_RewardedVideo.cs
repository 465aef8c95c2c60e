using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Shows a rewarded Unity ad and hands the outcome to the CurrentCash on this object: a reward only
/// when the ad finished.
/// </summary>
public class Unity_Ads_RewardedVideo : MonoBehaviour
{
	public void Show_RewardedVideo_Unity ()
	{
		if (Advertisement.IsReady ("rewardedVideo")) {
			Advertisement.Show ("rewardedVideo", new ShowOptions { resultCallback = HandleShowResult });
		} else {
			GetComponent<CurrentCash> ().Rewarding_Player (false);
		}
	}

	void HandleShowResult (ShowResult result)
	{
		GetComponent<CurrentCash> ().Rewarding_Player (result == ShowResult.Finished);
	}
}
