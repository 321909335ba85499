using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ReinforceManager : MonoBehaviour {

	public GameObject ReinforceObjs;
	public GameObject ReinforceUpgradePopObj;

	public List<GameObject> ReinforceList = new List<GameObject>();

	void Awake () {
		// Inactive children are included, so every "Slot"-tagged reinforce slot is listed in
		// hierarchy order, the same order ReinforcePop numbers them.
		Transform[] children = ReinforceObjs.GetComponentsInChildren<Transform>(true);
		for (int i = 0; i < children.Length; i ++) {
			if (children [i].CompareTag ("Slot")) {
				ReinforceList.Add (children[i].gameObject);
			}
		}
	}

	void Start () {
		GameManager.Instance.reinforceManager = this;
	}

	public void ActiveReinforcePop(int slotNum)
	{
		// The popup reads slotNum in OnEnable, so it is set before the popup is activated.
		ReinforceUpgradePop pop = ReinforceUpgradePopObj.GetComponent<ReinforceUpgradePop> ();
		pop.slotNum = slotNum;
		if (ReinforceUpgradePopObj.activeSelf) {
			pop.ViewInfo ();
		} else {
			ReinforceUpgradePopObj.SetActive (true);
		}
	}

	public void ReinforceLoad()
	{
		// After a level changes, every slot shows its new level, value and price, and its colour
		// follows whether the next price is affordable.
		for (int i = 0; i < ReinforceList.Count; i++) {
			ReinforceBtnSlot slot = ReinforceList [i].GetComponent<ReinforceBtnSlot> ();
			slot.ViewInfo ();
			slot.BuyChk ();
		}

		// The fever gauge's percent is measured against reinforce slot 4's cap.
		GameManager.Instance.touchMoneyPiver.ViewInfo ();
	}
}
