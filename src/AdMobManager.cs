using UnityEngine;
using System.Collections;
using GoogleMobileAds.Api;

public class AdMobManager : MonoBehaviour {

	private string bannerAdUnitId = "YOUR_ADMOB_BANNER_ID";

	private BannerView bannerView;

	IEnumerator Start () {
		GameManager.Instance.adMobManager = this;

		// adChk comes with the network data, so the banner waits until it has loaded.
		while (!GameManager.Instance.NetworkLoadCompleteChk) {
			yield return null;
		}

		// Only the removed status hides the banner; any other value shows it.
		if (GameManager.Instance.gameInfo.adChk == "요요요미_광고제거_완료") {
			yield break;
		}

		RequestBanner ();
	}

	private void RequestBanner()
	{
		bannerView = new BannerView (bannerAdUnitId, AdSize.Banner, AdPosition.Bottom);
		AdRequest request = new AdRequest.Builder ().Build ();
		bannerView.LoadAd (request);
	}

	public void DestroyBannerAd()
	{
		if (bannerView != null) {
			bannerView.Destroy ();
			bannerView = null;
		}
	}
}
