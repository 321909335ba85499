/*
 * Runs the price simulation for the invest items. Awake collects each child of InvestObjs tagged
 * Item in hierarchy order, hides them and shows the invest popup. Start waits for the network load
 * flag, shows the items whose price is non-zero and starts a one-second loop. InvestList entries
 * are matched by index to GameManager.investInfoList and to the popup's button slots, so the three
 * lists must line up.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using System;
using System.Collections;
using System.Collections.Generic;

public class InvestManager : MonoBehaviour {
	public GameObject InvestObjs;
	public List<GameObject> InvestList = new List<GameObject>();

	public GameObject Main_InvestPop;
	public GameObject InvestSellPopObj;

	public bool investMode;
	public void Awake() 
	{
		// Passing true includes inactive children, so items hidden in the scene are still
		// collected.
		Transform[] children = InvestObjs.GetComponentsInChildren<Transform>(true);
		foreach (Transform child in children) {
			if (!child.CompareTag ("Item"))
				continue;

			InvestList.Add (child.gameObject);
		}
		for (int i = 0; i < InvestList.Count; i++) {
			InvestList [i].SetActive (false);			
		}
		Main_InvestPop.SetActive (true);		
	}


	public IEnumerator Start() 
	{
		GameManager.Instance.investManager = this;

		//데이터 불러와지길 기다리기=======================================================================================
		while (!GameManager.Instance.NetworkLoadCompleteChk) {
			yield return null;
		}				

		//객체 로드=======================================================================
		InvestObjLoad();
		StartCoroutine ("WatingInvestItemCoru");
	}

	public void InvestObjLoad()
	{
		for (int i = 0; i < InvestList.Count; i++) {
			if (GameManager.Instance.investInfoList [i].currentPrice == 0) {
				InvestList [i].SetActive (false);			
			} else {
				if (InvestList [i].activeSelf) {
					continue;
				}
				InvestList [i].SetActive (true);
			}
		}
	}

	public void ActiveInvestPop(int slotNum)
	{
		InvestSellPopObj.GetComponent<InvestSellPop> ().slotNum = slotNum;
		InvestSellPopObj.SetActive (true);		
	}
	//1초 마다 실행
	public IEnumerator WatingInvestItemCoru() 
	{
		for(int i = 0; i < GameManager.Instance.investInfoList.Count; i++)
		{
			// Each countdown starts at its full maxTime when the loop begins.
			GameManager.Instance.investInfoList[i].waitTime = GameManager.Instance.investInfoList[i].maxTime;
		}
		while (true) 
		{
			yield return new WaitForSeconds (1f);
			List<InvestInfo> investInfoList = GameManager.Instance.investInfoList;
			for (int i = 0; i < investInfoList.Count; i++) 
			{ 
				// Items priced at 0 neither count down nor change price.
				if (investInfoList[i].currentPrice == 0)
				{
					continue;
				}
				// The fill of the matching popup slot is refreshed only while the popup is open.
				GameManager.Instance.investInfoList[i].waitTime--;
				if (Main_InvestPop.activeSelf) {
					GameManager.Instance.investPop.btnSlotList [i].GetComponent<InvestBtnSlot> ().ChkFillAmount ();
				}
				if (investInfoList[i].waitTime <= 0)
				{										
					GameManager.Instance.investInfoList[i].waitTime = investInfoList[i].maxTime;
					CalPriceUpDown (i);
				}
			}
		}
	}

	public void CalPriceUpDown(int btnNum)
	{
		// Range with ints returns 0 to 99, so the values 0 to 55 (56 of 100) raise the price by 1
		// to 5 percent and the rest lower it by 1 to 3 percent; for example, a price of 200 rising
		// by 3 percent becomes 206.
		float randRate = UnityEngine.Random.Range (0, 100);

		if (randRate <= 55)
		{
			int ranVal = UnityEngine.Random.Range (1, 6);
			decimal price = GameManager.Instance.investInfoList [btnNum].currentPrice;
			GameManager.Instance.investInfoList [btnNum].currentPrice += (price / 100) * ranVal;
			Main_InvestPop.GetComponent<InvestPop>().btnSlotList[btnNum].GetComponent<InvestBtnSlot>().ViewInfo();

		} else
		{			
			int ranVal = UnityEngine.Random.Range (1, 4);
			decimal price = GameManager.Instance.investInfoList [btnNum].currentPrice;
			GameManager.Instance.investInfoList [btnNum].currentPrice -= (price / 100) * ranVal;
			Main_InvestPop.GetComponent<InvestPop>().btnSlotList[btnNum].GetComponent<InvestBtnSlot>().ViewInfo();
		}	


	}
}
