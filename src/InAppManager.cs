/*
 * Handles Google Play in-app billing through the Prime31 GoogleIAB plugin. Start registers this
 * object with GameManager, initializes billing and queries inventory for the product ids. BuyInApp
 * maps a slot index to a product id, stores it in inAppName and starts a purchase while AdPop is
 * shown. The plugin events, hooked in OnEnable and removed in OnDisable, mostly log and hide
 * AdPop. On success the product is consumed, and CompleteAdBuy grants the reward, waits three
 * seconds, refreshes the ads UI, opens the completion popup and saves. inAppName is the shared
 * state linking each request to its reward.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using Prime31;

public class InAppManager : MonoBehaviour
{
	TextData textData;

	public GameObject AdPop;
	public UILabel PanelInAppPop_Label;
	string inAppName;

	void Start()
	{
		GameManager.Instance.inAppManager = this;
		textData = GameManager.Instance.textData;
		PanelInAppPop_Label.text = textData.Texts [98].text;

		// [수정] 안드로이드 구글 플레이 루비 인앱 결제		
		var appKey = "YOUR_GOOGLE_PLAY_LICENSE_KEY";
		GoogleIAB.init(appKey);
		//최초 DB에서 구매 내역 가져오는 로직
		//이 코드를 실행하면 queryInventorySucceededEvent 이벤트, queryInventoryFailedEvent 이벤트가 실행
		string[] skus = { "no_ad", "ruby_20", "ruby_50", "ruby_150", "ruby_300", "ruby_2000" , "android.test.purchased"};
		// Results arrive through queryInventorySucceededEvent or queryInventoryFailedEvent, and
		// the success handler only logs them.
		GoogleIAB.queryInventory(skus);
	}


	public void BuyInApp(int slotNum)
	{
		// [수정] 인터넷 연결 체크
		Debug.Log ("인앱결제 시도");
		// With no network the method returns before inAppName changes and before AdPop is shown.
		if (Application.internetReachability == NetworkReachability.NotReachable) 
		{
			Debug.Log ("네트워크 연결 안됨");
			return;
		}


		//실제 구매 로직 작성		
		switch(slotNum)
		{
		// Slot indices 0 to 5 map to the same product ids queried in Start and matched in
		// CompleteAdBuy.
		case 0: inAppName = "no_ad"; break;
		case 1: inAppName = "ruby_20"; break;
		case 2: inAppName = "ruby_50"; break;
		case 3: inAppName = "ruby_150"; break;
		case 4: inAppName = "ruby_300"; break;
		case 5: inAppName = "ruby_2000"; break;
		}

		// [수정] 구매 시도시 광고 띄우기
		AdPop.SetActive (true);
		// AdPop stays visible until one of the billing events below hides it.
		GoogleIAB.purchaseProduct (inAppName);
	}

	//Google Play 구매 함수 작성=====================================================================================================	
	void OnEnable()
	{
		// Listen to all events for illustration purposes
		GoogleIABManager.billingSupportedEvent += billingSupportedEvent;
		// Handlers are added here and removed in OnDisable with the same method groups, so a
		// disabled manager receives no billing callbacks.
		GoogleIABManager.billingNotSupportedEvent += billingNotSupportedEvent;
		GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
		GoogleIABManager.queryInventoryFailedEvent += queryInventoryFailedEvent;
		GoogleIABManager.purchaseCompleteAwaitingVerificationEvent += purchaseCompleteAwaitingVerificationEvent;
		GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
		GoogleIABManager.consumePurchaseSucceededEvent += consumePurchaseSucceededEvent;
		GoogleIABManager.consumePurchaseFailedEvent += consumePurchaseFailedEvent;
	}


	void OnDisable()
	{
		// Remove all event handlers
		GoogleIABManager.billingSupportedEvent -= billingSupportedEvent;
		GoogleIABManager.billingNotSupportedEvent -= billingNotSupportedEvent;
		GoogleIABManager.queryInventorySucceededEvent -= queryInventorySucceededEvent;
		GoogleIABManager.queryInventoryFailedEvent -= queryInventoryFailedEvent;
		GoogleIABManager.purchaseCompleteAwaitingVerificationEvent -= purchaseCompleteAwaitingVerificationEvent;
		GoogleIABManager.purchaseSucceededEvent -= purchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent -= purchaseFailedEvent;
		GoogleIABManager.consumePurchaseSucceededEvent -= consumePurchaseSucceededEvent;
		GoogleIABManager.consumePurchaseFailedEvent -= consumePurchaseFailedEvent;
	}

	void billingSupportedEvent()
	{
		Debug.Log( "billingSupportedEvent" );
		AdPop.SetActive (false);
	}


	void billingNotSupportedEvent( string error )
	{
		Debug.Log( "billingNotSupportedEvent: " + error );
		AdPop.SetActive (false);
	}


	void queryInventorySucceededEvent( List<GooglePurchase> purchases, List<GoogleSkuInfo> skus )
	{
		Debug.Log( string.Format( "queryInventorySucceededEvent. total purchases: {0}, total skus: {1}", purchases.Count, skus.Count ) );
		Utils.logObject( purchases );
		Utils.logObject( skus );
	}


	void queryInventoryFailedEvent( string error )
	{
		Debug.Log( "queryInventoryFailedEvent: " + error );
		AdPop.SetActive (false);
	}


	void purchaseCompleteAwaitingVerificationEvent( string purchaseData, string signature )
	{
		Debug.Log( "purchaseCompleteAwaitingVerificationEvent. purchaseData: " + purchaseData + ", signature: " + signature );
		AdPop.SetActive (false);
	}


	void purchaseSucceededEvent( GooglePurchase purchase )
	{
		// The reward coroutine and the consume call both read inAppName, so they act on the
		// product of the most recent BuyInApp call rather than on the purchase argument.
		StartCoroutine ("CompleteAdBuy");
		Debug.Log( "★purchaseSucceededEvent: " + purchase );
		GoogleIAB.consumeProduct( inAppName );
	}

	// 광고 애니메이션 기다렸다가 보상팝업 띄우기
	IEnumerator CompleteAdBuy()
	{
		// Rewards are added to GameManager's gameInfo before the wait, so they are already in
		// place when the save at the end runs.
		int slotNum = 0;
		switch (inAppName) {
		// Removing ads also sets the adChk marker string, grants 10 rubies, refreshes the first
		// cash slot and destroys the banner ad.
		case "no_ad": slotNum = 0; GameManager.Instance.gameInfo.adChk = "요요요미_광고제거_완료";
			GameManager.Instance.gameInfo.ruby += 10; 
			GameManager.Instance.cashManager.CashSlotList [0].GetComponent<AdsCashBtnSlot> ().ViewInfo ();
			GameManager.Instance.adMobManager.DestroyBannerAd ();			
			break;
		case "ruby_20": 	 slotNum = 1; GameManager.Instance.gameInfo.ruby += 20; break;
		case "ruby_50": 	 slotNum = 2; GameManager.Instance.gameInfo.ruby += 50; break;
		case "ruby_150": 	 slotNum = 3; GameManager.Instance.gameInfo.ruby += 150;	break;
		case "ruby_300": 	 slotNum = 4; GameManager.Instance.gameInfo.ruby += 300;	break;
		case "ruby_2000": 	 slotNum = 5; GameManager.Instance.gameInfo.ruby += 2000;	break;
		}		


		// The three-second wait keeps AdPop showing before the completion popup replaces it.
		yield return new WaitForSeconds (3);

		AdPop.SetActive (false);
		GameManager.Instance.adsManager.ViewInfo ();
		GameManager.Instance.adsManager.ActivePanelInAppCompletePop (slotNum);
		// The save runs last, after the reward and all UI updates.
		GameManager.Instance.networkGameInfo_Save_Load.GameSave ();
	}

	void purchaseFailedEvent( string error, int response )
	{
		Debug.Log( "purchaseFailedEvent: " + error + ", response: " + response );
		AdPop.SetActive (false);
	}


	void consumePurchaseSucceededEvent( GooglePurchase purchase )
	{
		Debug.Log( "consumePurchaseSucceededEvent: " + purchase );
		AdPop.SetActive (false);
	}


	void consumePurchaseFailedEvent( string error )
	{
		Debug.Log( "consumePurchaseFailedEvent: " + error );
		AdPop.SetActive (false);
	}
	//Google Play 구매 함수 작성=====================================================================================================
}
