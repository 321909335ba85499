using UnityEngine;

using System.Collections.Generic;	
 
using GoogleMobileAds.Api;
 
public class AdMobReword : MonoBehaviour {
	//광고 보상 성공 시 명시할 라벨 
	public UILabel label;	
 
	// inspector 창에 앱 id 할당 가능
	public string andriodAppId;
 
	private RewardBasedVideoAd rewardBasedVideo;
	
	//객체 초기화 
	// Use this for initialization
	System.Collections.IEnumerator Start () {
		// Start runs as a coroutine and checks once per frame with no timeout, so rewardBasedVideo
		// stays null and no ad loads until the network data is complete.
		while(!GameManager.Instance.NetworkLoadCompleteChk)
		{
			yield return null;
		}
		// RewardBasedVideoAd.Instance is a shared object, so these handlers are attached to it.
		rewardBasedVideo = RewardBasedVideoAd.Instance;
	 
		// Called when an ad request has successfully loaded.
		rewardBasedVideo.OnAdLoaded += this.HandleRewardBasedVideoLoaded;
	 
		// Called when an ad request failed to load.
		rewardBasedVideo.OnAdFailedToLoad += this.HandleRewardBasedVideoFailedToLoad;
	 
		// Called when an ad is shown.
		rewardBasedVideo.OnAdOpening += this.HandleRewardBasedVideoOpened;
	 
		// Called when the ad starts to play.
		rewardBasedVideo.OnAdStarted += this.HandleRewardBasedVideoStarted;
	 
		// Called when the user should be rewarded for watching a video.
		rewardBasedVideo.OnAdRewarded += this.HandleRewardBasedVideoRewarded;
	 
		// Called when the ad is closed.
		rewardBasedVideo.OnAdClosed += this.HandleRewardBasedVideoClosed;
	 
		// Called when the ad click caused the user to leave the application.
		rewardBasedVideo.OnAdLeavingApplication += this.HandleRewardBasedVideoLeftApplication;
	 
		this.RequestRewardBasedVideo();
	}

	// 광고에 대한 리퀘스트(요청)를 전송
	private void RequestRewardBasedVideo()
	{

		// The inspector value andriodAppId is passed to LoadAd as the ad unit id.
		string adUnitId = andriodAppId;

 
		// Create an empty ad request.
		AdRequest request = new AdRequest.Builder().Build();


 
		// Load the rewarded video ad with the request.
		this.rewardBasedVideo.LoadAd(request, adUnitId);
	}
 
	// 해당 버튼을 클릭 시 광고를 재생 
	public void On_Ad()
	{	 
		// 광고가 로드되어 있다면 실행, 로드되어 있지 않다면 실행하지 않는다. 
		if (rewardBasedVideo != null && rewardBasedVideo.IsLoaded()) {
			rewardBasedVideo.Show();
		} else if (rewardBasedVideo != null) {
			// Taps before Start finishes do nothing; after a failed load, a tap requests a new ad.
			this.RequestRewardBasedVideo();
		}
	}
 
	public void HandleRewardBasedVideoLoaded(object sender, System.EventArgs args)
	{		
		//광고 로드 완료 시 라벨 명시
		label.text = "HandleRewardBasedVideoLoaded event received";
		print("HandleRewardBasedVideoLoaded event received");
	}

	public void HandleRewardBasedVideoFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		////광고 로드 실패 시 라벨 명시
		label.text = "HandleRewardBasedVideoFailedToLoad event received with message: ";
		print("HandleRewardBasedVideoFailedToLoad event received with message: "+args.Message);
	}
 
	public void HandleRewardBasedVideoOpened(object sender, System.EventArgs args)
	{
		label.text = "HandleRewardBasedVideoOpened event received";
		print("HandleRewardBasedVideoOpened event received");
	}
 
	public void HandleRewardBasedVideoStarted(object sender, System.EventArgs args)
	{
		label.text = "HandleRewardBasedVideoStarted event received";
		print("HandleRewardBasedVideoStarted event received");
	}

	public void HandleRewardBasedVideoClosed(object sender, System.EventArgs args)
	{
		label.text = "HandleRewardBasedVideoClosed event received";
		print("HandleRewardBasedVideoClosed event received");
		// Every shown ad ends here, rewarded or not, so the next one is requested here.
		RequestRewardBasedVideo();
	}
 
	public void HandleRewardBasedVideoRewarded(object sender, Reward args)
	{
		string type = args.Type;
		// Type and amount are only logged; the grant comes from GetRuby whatever amount the ad
		// reports.
		double amount = args.Amount;
		print("HandleRewardBasedVideoRewarded event received for "
				+ amount.ToString() + " " + type);

		label.text = "HandleRewardBasedVideoRewarded event received for ";

		// adsPlayFlag is cleared before GetRuby runs.
		GameManager.Instance.adsManager.adsPlayFlag = false;
		GameManager.Instance.adsManager.GetRuby();
	}
 
	public void HandleRewardBasedVideoLeftApplication(object sender, System.EventArgs args)
	{
		label.text = "HandleRewardBasedVideoLeftApplication event received";    
		print("HandleRewardBasedVideoLeftApplication event received");
	}
}
