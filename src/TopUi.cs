/*
 * Computes and shows the player's tap income, dance income, rent income and salary bill, then runs
 * a one-second payday countdown. Start waits until GameManager reports network loading complete
 * and registers this instance as GameManager.topUi. It caches the text table and the popup lines,
 * then runs the Cal methods before the View methods so the labels only show computed values.
 * SalaryTimeCoru then ticks forever, refreshing the salary label and, when the timer runs out,
 * settling money and showing the payday popup. The public decimal prices are read by the coin and
 * label effects.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class TopUi : MonoBehaviour {

	private TextData textData;
	public UILabel LabelGoogleId;

	public GameObject GiveSalaryEff;
	public UILabel LabelText1;
	public UILabel LabelText2;

	//텍스트
	public List<string> nomalTextList = new List<string>();
	/// <summary>
	/// Start fills each list with exactly five entries, text ids 15–19 and 20–24, which matches the
	/// 0–4 index drawn by Random.Range(0, 5) at payday.
	/// </summary>
	public List<string> minusTextList = new List<string>();

	public UILabel LabelbuildingText1;
	public UILabel LabelbuildingText2;

	public UILabel LabelGetMoneyInfo;
	public UILabel LabelGiveMoneyInfo;

	/// <summary>
	/// The Cal methods recompute the price fields, and each Per field holds the reinforce
	/// percentage that was applied, which is shown only in the labels.
	/// </summary>
	public decimal touchPrice;
	public decimal touchPricePer;
	public decimal dancePrice;
	public decimal dancePricePer;
	public decimal salaryPrice;
	public decimal salaryPricePer;
	public decimal salaryTime;
	public decimal salaryTimeDelay;
	public decimal buildingGetPrice;

	/// <summary>
	/// Only CalGuestCount sets this, and Start does not call it, so the info label shows 0 guests
	/// until CalGuestCount runs.
	/// </summary>
	int currentGuestCount;

	IEnumerator Start () {
		// Polled once per frame, so nothing below runs before GameManager reports network loading
		// complete.
		while(!GameManager.Instance.NetworkLoadCompleteChk)
		{
			yield return null;
		}
		//계정 번호 나오도록 했음..
		LabelGoogleId.text = NetworkManagerEX.Instance.loginInfo.acc_id;
		Debug.Log("넘버 : " +NetworkManagerEX.Instance.loginInfo.acc_no);
		Debug.Log("아이디 : " +NetworkManagerEX.Instance.loginInfo.acc_id);
		GiveSalaryEff.SetActive(false);
		GameManager.Instance.topUi = this;
		textData = GameManager.Instance.textData;
		//월급지급 팝업 말풍선 텍스트
		for(int i = 0;i < 5; i++)
		{
			nomalTextList.Add(textData.Texts[15+i].text);
		}
		for(int i = 0;i < 5; i++)
		{
			minusTextList.Add(textData.Texts[20+i].text);
		}
		//손으로 클릭시 부여 할 금액 레벨에 따라 계산하는 함수
		CalTouchPriceMore();
		//매력 포인트 계산 하는 함수
		CalDancePriceMore();
		//총 매려 포인트 계산 하는 함수
		CalDanceSalaryPriceMore();
		CalBuildingGetPrice();

		//계산된 금액들을 텍스트에 표시의 함수들
		ViewTraningValue();
		ViewSalaryValue();

		//월급 체크 시간 체크 함수
		StartCoroutine("SalaryTimeCoru");
	}

	public void CalTouchPriceMore()
	{
		int level = GameManager.Instance.TouchMoneyInfoLevel;
		// The level is used directly as an index, so it must be a valid index into
		// TouchMoneyInfoList.
		decimal originTouchPrice = GameManager.Instance.TouchMoneyInfoList[level].value;
		int reinforceLevel = GameManager.Instance.reinforceLevelList[0];
		//돈강화
		List<ReinforceInfo> infoList = GameManager.Instance.reinforceInfoDic[0];
		touchPrice = originTouchPrice;
		// The bonus is a percentage of the base: a base of 200 with reinforce value 10 gives
		// 200/100*10 = 20, so touchPrice becomes 220 and touchPricePer becomes 10.
		decimal bonus = (touchPrice / 100) * (decimal)infoList[reinforceLevel].value;
		touchPrice += bonus;
		touchPricePer = (decimal)infoList[reinforceLevel].value;
	}

	public void CalDancePriceMore()
	{
		int dancerLevel;
		long originDancePrice = 0;
		//dance춤 레벨 계산
		for(int i = 0; i < GameManager.Instance.dancerInfoDic.Count; i++)
		{
			// Assumes dancerInfoDic keys run from 0 to Count-1, each paired with the same index in
			// dancerLevelList; the summed base is also stored in gameInfo.dancePriceMore.
			dancerLevel = GameManager.Instance.dancerLevelList[i];
			List<DancerInfo> dancerInfoList = GameManager.Instance.dancerInfoDic[i];
			originDancePrice += dancerInfoList[dancerLevel].danceValue;
		}
		GameManager.Instance.gameInfo.dancePriceMore = originDancePrice;
		int reinforceLevel = GameManager.Instance.reinforceLevelList[1];

		List<ReinforceInfo> infoList = GameManager.Instance.reinforceInfoDic[1];
		dancePrice = originDancePrice;
		// This is the same percentage bonus as tap income, but it uses reinforce slot 1.
		decimal bonus = (dancePrice / 100) * (decimal)infoList[reinforceLevel].value;
		dancePrice += bonus;
		dancePricePer = (decimal)infoList[reinforceLevel].value;
	}
	
	public void CalDanceSalaryPriceMore()
	{
		int dancerLevel;
		long originSalaryPrice = 0;
		for(int i = 0; i < GameManager.Instance.dancerInfoDic.Count; i++)
		{
			dancerLevel = GameManager.Instance.dancerLevelList[i];
			List<DancerInfo> dancerInfoList = GameManager.Instance.dancerInfoDic[i];
			originSalaryPrice += dancerInfoList[dancerLevel].salaryValue;
		}
		GameManager.Instance.gameInfo.danceSalaryMore = originSalaryPrice;
		// Slot 5 lowers the bill instead: a raw salary of 1000 with value 15 gives a discount of
		// 150, so salaryPrice is 850 and the label shows (-15%).
		int reinforceLevel = GameManager.Instance.reinforceLevelList[5];
		List<ReinforceInfo> infoList = GameManager.Instance.reinforceInfoDic[5];
		// Reads back the value stored just above, so it equals originSalaryPrice.
		salaryPrice = GameManager.Instance.gameInfo.danceSalaryMore;
		decimal discount = (salaryPrice / 100) * (decimal)infoList[reinforceLevel].value;
		salaryPrice -= discount;
		salaryPricePer = (decimal)infoList[reinforceLevel].value;
	}

	public void CalBuildingGetPrice()
	{
		// Reset first, so repeated calls give the sum for owned buildings instead of adding onto
		// the previous total.
		buildingGetPrice = 0;
		for(int i = 0;i < GameManager.Instance.buildingInfoList.Count; i++)
		{
			if(GameManager.Instance.buildingInfoList[i].buyChk == false)
			{
				continue;
			}
			buildingGetPrice += GameManager.Instance.buildingInfoList[i].value;
		}
	}

	public void CalGuestCount()
	{
		// Counts only guests that are both active and have viewflag set; inactive pooled objects
		// are skipped before GetComponent is called.
		currentGuestCount = 0;
		List<GameObject> guestList =  GameManager.Instance.guestManager.guestList;
		for(int i = 0; i < guestList.Count; i++)
		{
			if(guestList[i].activeSelf ==  false)
			{
				continue;
			}
			if(guestList[i].GetComponent<GuestAction>().viewflag ==  false)
			{
				continue;
			}
			currentGuestCount++;
		}
	}

	public void ViewTraningValue()
	{
		// Text ids 12, 10, 56 and 29 are prefixes; "n0" formats with group separators and no
		// decimals, while the percentages are appended unformatted.
		LabelGetMoneyInfo.text = textData.Texts[12].text + touchPrice.ToString("n0") + "(+" + touchPricePer + "%)" + "\n" + textData.Texts[10].text + "+" +dancePrice.ToString("n0") + "(+" + dancePricePer + "%)" + "\n" + textData.Texts[56].text + " : " + buildingGetPrice.ToString("n0") + "\n" + textData.Texts[29].text + currentGuestCount.ToString("n0");
	}

	public void ViewSalaryValue()
	{
		float salaryTimeLeft = GameManager.Instance.gameInfo.danceSalaryTime;
		LabelGiveMoneyInfo.text = textData.Texts[11].text + salaryPrice.ToString("n0") + "(-" + salaryPricePer + "%)" + "\n" + textData.Texts[13].text + salaryTimeLeft.ToString("n0");
	}

	IEnumerator SalaryTimeCoru()
	{
		while(true)
		{
			// Waits first and then decrements, so a timer of 1 pays out after one second; the <= 0
			// check also catches a timer that is already below zero.
			yield return new WaitForSeconds(1);
			GameManager.Instance.gameInfo.danceSalaryTime--;
			ViewSalaryValue();
			if(GameManager.Instance.gameInfo.danceSalaryTime <= 0)
			{
				Debug.Log("지급 월급 " +salaryPrice);
				// Salary is taken before rent is added, and money may go negative; the resource
				// view is refreshed after each change.
				GameManager.Instance.gameInfo.money -= salaryPrice;
				GameManager.Instance.resourceView.ViewInfo();
				Debug.Log("임대료 수익 " +buildingGetPrice);
				GameManager.Instance.gameInfo.money += buildingGetPrice;
				GameManager.Instance.resourceView.ViewInfo();

				int reinforceLevel = GameManager.Instance.reinforceLevelList[6];
				List<ReinforceInfo> infoList = GameManager.Instance.reinforceInfoDic[6];
				// The next payday interval comes from reinforce slot 6 at the current level.
				GameManager.Instance.gameInfo.danceSalaryTime = infoList[reinforceLevel].value;
				GiveSalaryEff.SetActive(true);

				TweenScale TS = GiveSalaryEff.GetComponent<TweenScale>();
				// Resetting before enabling replays the scale tween from its start on every
				// payday.
				TS.ResetToBeginning();
				TS.enabled = true;

				LabelText1.text = textData.Texts[14].text + salaryPrice.ToString("n0");
				decimal balance = GameManager.Instance.gameInfo.money;
				int randomInt = UnityEngine.Random.Range(0, 5);
				// Any balance above -1 picks from the normal lines, otherwise from the negative
				// lines, using the same random index 0–4 either way.
				if(balance > -1)
				{
					LabelText2.text = nomalTextList[randomInt];
				}else
				{
					LabelText2.text = minusTextList[randomInt];
				}
				//임대료 관련 텍스트
				LabelbuildingText1.text = textData.Texts[56].text + " " +textData.Texts[61].text;
				// With no owned buildings, a fixed message is shown instead of a zero amount.
				if(buildingGetPrice == 0)
				{
					LabelbuildingText2.text = textData.Texts[62].text;
				}else
				{
					LabelbuildingText2.text = buildingGetPrice.ToString("n0") + textData.Texts[63].text;
				}
			}
		}
	}
}
