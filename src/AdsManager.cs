/*
 * Runs the basic supply store: it collects the slot buttons, counts down the cooldown between
 * rewarded ads, spends rubies on paid slots and applies their effects, and opens the result popup.
 * Start registers it on GameManager, waits for the network load flag, fills labels and starts a
 * one-second countdown that also writes slot 0's price label. Clicks arrive from
 * AdsBasicBtnSlot.BtnClick at CallSupplyBtn; slot 0 shows a video whose reward returns through
 * GetRuby, while paid slots deduct rubies, grant money or start timed boosts, save, and show the
 * popup.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class AdsManager : MonoBehaviour
{
    private TextData textData;

    /// <summary>
    /// Filled in Awake in grid order, so each list index equals that slot's slotNum; element 0 is
    /// treated as the ad slot by the countdown and by CallSupplyBtn.
    /// </summary>
    public List<GameObject> BasicSlotList = new List<GameObject>();

    public GameObject BasicStore_Grid;
    public GameObject PanelSupplyPop;
    public GameObject SupplyPop;

    public UISprite PanelSupplyPop_SpriteIcon;
    public UILabel PanelSupplyPop_LabelTitle;
    public UILabel PanelSupplyPop_LabelExplanation;
    public UILabel PanelSupplyPop_ButtonOK;

    public UILabel LabelTitle;
    public UILabel LabelExplantion;

    public UILabel LabelRubyName;
    public UILabel LabelCount;

    public UILabel ButtonCashStoreNameLabel;
    public UILabel BasicStoreTitle;
    public UILabel CashStoreTitle;

    public UISprite Main_SupplyPop_SpriteBack;

    public GameObject BasicStore;
    public GameObject CashStore;

    public UILabel ButtonBackLabel;

    public GameObject PanelInAppCompletePop;

    /// <summary>
    /// Cooldown length in seconds; applied at Start and again after every reward.
    /// </summary>
    public int adsWaitTime = 300;
    public decimal adsMoney;

    /// <summary>
    /// Seconds left before another ad may be requested; the countdown clamps it at 0.
    /// </summary>
    public int waitTime;

    /// <summary>
    /// True from the moment a video is requested until GetRuby runs; while set, slot 0 is greyed
    /// and ignores clicks.
    /// </summary>
    public bool adsPlayFlag;
    void Awake()
    {
        int num = 0;

        // Passing true includes inactive children, so hidden slots are numbered too; only objects
        // tagged Slot are counted, in hierarchy order.
        foreach (Transform child in BasicStore_Grid.GetComponentsInChildren<Transform>(true))
        {

            if (child.CompareTag("Slot"))
            {
                BasicSlotList.Add(child.gameObject);
                BasicSlotList[num].GetComponent<AdsBasicBtnSlot>().slotNum = num;
                num++;

            }
        }

    }



	IEnumerator Start()
    {
        waitTime = adsWaitTime;

        textData = GameManager.Instance.textData;

        GameManager.Instance.adsManager = this;

        // Labels are filled only after the network load flag is set, so the ruby count shown is
        // the loaded value.
        while (!GameManager.Instance.NetworkLoadCompleteChk)
        {
            yield return null;
        }

        ViewInfo();

        // The countdown loop has no exit and runs for the lifetime of this object.
        StartCoroutine("AdsTimeChkCoru");

    }

    public void ViewInfo()
    {
        LabelTitle.text = textData.Texts[8].text;
        LabelExplantion.text = textData.Texts[80].text;

        LabelRubyName.text = textData.Texts[81].text;
        LabelCount.text = GameManager.Instance.gameInfo.ruby.ToString("n0");

        ButtonCashStoreNameLabel.text = textData.Texts[82].text; //CASH STORE
        BasicStoreTitle.text = textData.Texts[89].text;
        CashStoreTitle.text = textData.Texts[90].text;

        ButtonBackLabel.text = textData.Texts[96].text;
    }


    public IEnumerator AdsTimeChkCoru()
    {
        while (true)
        {
            yield return new WaitForSeconds(1);

            // Example: with adsWaitTime 300, slot 0 shows 299 one second after Start and the ready
            // text after 300 seconds; the clamp keeps it at 0 from then on.
            waitTime--;

            if (waitTime <= 0)
            {
                waitTime = 0;
            }

            if (waitTime > 0)
            {
                BasicSlotList[0].GetComponent<AdsBasicBtnSlot>().LabelPrice.text = waitTime.ToString("0") + textData.Texts[95].text;  // 예)200초;
            }
            else
            {
                 BasicSlotList[0].GetComponent<AdsBasicBtnSlot>().LabelPrice.text = textData.Texts[94].text;

            }
            
        }
    }

    /// <summary>
    /// Returns the money a paid slot grants, from topUi's current touch, dance and building income.
    /// Example with touchPrice 10, dancePrice 20, buildPrice 100: num 1 gives 25000 + 30000 + 1000
    /// = 56000; num 2 gives (30000 + 40000 + 1100) × 2 = 142200. Any other num returns 0.
    /// </summary>
    public decimal Cal_AdsMoney(int num)
    {
        decimal touchPrice = GameManager.Instance.topUi.touchPrice;
        decimal dancePrice = GameManager.Instance.topUi.dancePrice;
        decimal buildPrice = GameManager.Instance.topUi.buildingGetPrice;

		decimal money = 0;

        switch (num)
        {
            case 1:
				money = touchPrice * 2500 + dancePrice * 1500 + buildPrice * 10;
                break;
            case 2:
				money = (touchPrice * 3000 + dancePrice * 2000 + buildPrice * 11) * 2;
                break;
        }

        return money;
    }



    public void CallSupplyBtn(int slotNum)
    {
        // These checks match the slot's greyed state, so a click during playback or cooldown is
        // ignored.
        if (slotNum == 0)
        {
            if (adsPlayFlag)
            {
                return;
            }

            if (waitTime > 0)
            {
                return;
            }

            CallRewordAds();



        }
        else
        {
            int ruby = GameManager.Instance.gameInfo.ruby;
            int needRuby = BasicSlotList[slotNum].GetComponent<AdsBasicBtnSlot>().needRuby;

            if (ruby < needRuby)
            {
                Debug.Log("★ 루비가 모자름 ★");
                return;

              
            }
            else
            {
                // Rubies are taken before the effect is applied; ViewInfo refreshes the header
                // ruby count.
                GameManager.Instance.gameInfo.ruby -= needRuby;
                ViewInfo();
            }

			switch (slotNum) {
				case 1:
					//資金注入
					decimal money = Cal_AdsMoney (1);
					GameManager.Instance.gameInfo.money += money;
					GameManager.Instance.resourceView.ViewInfo ();
					GameManager.Instance.resourceView.MoneyTweenEff ();
					break;
				case 2:
					//dance training
					StopCoroutine ("AutoTouch");
					StartCoroutine ("AutoTouch");
					break;
				case 3:
					// A new purchase restarts the 20-second boost, as slot 2 restarts its auto taps.
					StopCoroutine ("DancePrice_x2");
					StartCoroutine ("DancePrice_x2");
					break;
				case 4:
					//資金注入
					money = Cal_AdsMoney (2);
					GameManager.Instance.gameInfo.money += money;
					GameManager.Instance.resourceView.ViewInfo ();
					GameManager.Instance.resourceView.MoneyTweenEff ();
					break;
			}

			//使った分のルビーをセーブする(0番目のボタンは必ず広告なので無い場合だけセーブ)
            GameManager.Instance.networkGameInfo_Save_Load.GameSave();

			//★情報をやり取りした後にPopを表示する
			ActivePanelSupplyPop(slotNum);
        }


    }

    public void CallRewordAds()
    {
        // Set before the video is shown; GetRuby is the only method here that clears it.
        adsPlayFlag = true;
        Debug.Log("★ 동영상 광고 호출 ★");

        // Finds the object named UnityAds by name on every call, so it must exist in the scene.
        GameObject.Find("UnityAds").GetComponent<UnityAd>().ShowRewardedVideo();
    }


    /// <summary>
    /// Reward path for slot 0: grants one ruby, shows the slot-0 popup, clears the playing flag and
    /// restarts the full cooldown.
    /// </summary>
    public void GetRuby()
    {
        GameManager.Instance.gameInfo.ruby++;
        ViewInfo();

        ActivePanelSupplyPop(0);

        adsPlayFlag = false;

        waitTime = adsWaitTime;


    }


	public IEnumerator AutoTouch()
    {
		// Taps every 0.1 s for 20 s, roughly 200 GetMoney calls; each wait can run past 0.1 s by
		// up to a frame, so the real span can be slightly longer.
		float timer = 20.0f;

		while (timer > 0.0f) {
			yield return new WaitForSeconds(0.1f);

			timer -= 0.1f;

			GameManager.Instance.touchMoneyAction.GetMoney();
		}
	}

	public IEnumerator DancePrice_x2()
	{
		// dancePrice is recomputed first and the fresh value is doubled; after 20 s it is
		// recomputed again without doubling to end the boost.
		GameManager.Instance.topUi.CalDancePriceMore();
		GameManager.Instance.topUi.dancePrice *= 2;
		GameManager.Instance.topUi.ViewTraningValue();

		yield return new WaitForSeconds(20.0f);

		GameManager.Instance.topUi.CalDancePriceMore();
		GameManager.Instance.topUi.ViewTraningValue();

	}

    public void ActivePanelSupplyPop(int slotNum)
    {
        // If the popup is already open the call returns, so the earlier content stays on screen.
        if (PanelSupplyPop.activeSelf)
        {
            return;
        }

        PanelSupplyPop.SetActive(true);
        SupplyPop.GetComponent<TweenScale>().ResetToBeginning();
        SupplyPop.GetComponent<TweenScale>().enabled = true;

        // Icon names are built from the slot number, so the atlas needs SupplyBasicIcon0 up to the
        // last slot index.
        PanelSupplyPop_SpriteIcon.spriteName = "SupplyBasicIcon" + slotNum;
        PanelSupplyPop_LabelTitle.text = BasicSlotList[slotNum].GetComponent<AdsBasicBtnSlot>().LabelLevel_Name.text;
        PanelSupplyPop_LabelExplanation.text = BasicSlotList[slotNum].GetComponent<AdsBasicBtnSlot>().LabelValue.text;
        PanelSupplyPop_ButtonOK.text = textData.Texts[79].text; 
    }

    /// <summary>
    /// Toggles between the basic and cash store pages and sets the backdrop color to match.
    /// </summary>
    public void ActiveCashStore()
    {
        if (!CashStore.activeSelf)
        {
            Main_SupplyPop_SpriteBack.color = new Color32(255, 86, 86, 255);
            BasicStore.SetActive(false);
            CashStore.SetActive(true);
        }
        else
        {
            Main_SupplyPop_SpriteBack.color = new Color32(0, 104, 255, 255);
            BasicStore.SetActive(true);
            CashStore.SetActive(false);
        }
    }

    public void ActivePanelInAppCompletePop(int slotNum)
    {
        // The slot is set before activation, then ViewInfo is called explicitly to fill the panel.
        PanelInAppCompletePop.GetComponent<InAppCompletePop>().slotNum = slotNum;
        PanelInAppCompletePop.SetActive(true);

        PanelInAppCompletePop.GetComponent<InAppCompletePop>().ViewInfo();
    }
}
