/*
 * Finds the store slot objects tagged Slot under the grid, numbers them in hierarchy order, and
 * then registers itself with GameManager.
 */
using UnityEngine;
using System.Collections.Generic;

public class CashManager : MonoBehaviour {
	public GameObject CashStore_Grid;
	public List<GameObject> CashSlotList = new List<GameObject>();
	
	void Awake () {
		int cashSlotNum =0;
		
		// Passing true includes inactive children, so hidden slots are numbered too. Each tagged
		// object must carry AdsCashBtnSlot, or the slotNum assignment throws.
		Transform[] children = CashStore_Grid.GetComponentsInChildren<Transform> (true);
		for (int i = 0; i < children.Length; i ++) {
			if (children [i].CompareTag ("Slot")) {
				CashSlotList.Add (children[i].gameObject);
				CashSlotList [cashSlotNum].GetComponent<AdsCashBtnSlot> ().slotNum = cashSlotNum;
				cashSlotNum ++;
			}
		}
	}

	// Use this for initialization
	void Start () {	
		GameManager.Instance.cashManager = this;
	}

	public void BuyRuby(int slotNum)
	{
		Debug.Log ("루비 인앱 구매 시도");
		
		switch (slotNum) {
		case 0:
			break;
		case 1:
			break;
		case 2:
			break;
		case 3:
			break;
		case 4:
			break;
		default:
			break;
		}
	}
	
}
