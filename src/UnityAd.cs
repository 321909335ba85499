/*
 * Initializes Unity Ads and handles rewarded-video requests. When `adChk` holds one marker value,
 * the ruby reward is granted at once without an ad. When it holds the other, the video is shown
 * and the reward is granted only if playback finishes.
 */
using UnityEngine;
using System;
using UnityEngine.Advertisements;


public class UnityAd : MonoBehaviour {

	// Use this for initialization
	void Start () {	
		Advertisement.Initialize ("UNITY_ADS_GAME_ID");
	}	
	
	public void ShowRewardedVideo() {	
		string adId = GameManager.Instance.gameInfo.adChk;
		// Any `adChk` value other than these two markers does nothing.
		if(adId=="요요요미_광고제거_완료")
		{
			GameManager.Instance.adsManager.GetRuby();
		}
		else if(adId=="요요요미_광고제거_안함")
		{
			Debug.Log("유니티 광고");
			if (Advertisement.IsReady("rewardedVideo"))
			{
				ShowOptions options = new ShowOptions();
				options.resultCallback = HandleShowResult;
				Advertisement.Show("rewardedVideo", options);

			}
			else
			{
				Debug.Log(String.Format("Ads not ready for placement '{0}'", "rewardedVideo"));
			}
		}
	}

	
	private void HandleShowResult (ShowResult result) 
	{
		// Skipped or failed playback only logs, and no reward is given.
		if (result == ShowResult.Finished) 
		{
			Debug.Log ("비디오 재생 완료 - 사용자에게 보상 제공");
						
			GameManager.Instance.adsManager.GetRuby();
			
		} 
		else if (result == ShowResult.Skipped) 
		{
			
			Debug.LogWarning ("동영상을 건너 뛰었습니다. 플레이어에게 보상하지 마십시오.");
		}
		else if (result == ShowResult.Failed) 
		{
			Debug.LogError ("동영상을 표시하지 못했습니다.");
		}
	}	
}
