/*
 * Turns each mouse or touch press into coin effects, reusing a pool of tagged coin objects
 * collected once in Awake in round-robin order. Each press activates one coin at a random spot and
 * schedules GetMoney 0.1 s later to activate a second, so one press yields two coins. A separate
 * pool of floating labels is cycled the same way by GetMoneyLabelEff, which
 * TouchMoneyCoinEff.DisableObj calls with 0.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class TouchMoneyAction : MonoBehaviour {

	public GameObject Panel_GetMoney_CoinEff;
	public List<GameObject> Panel_GetMoney_CoinEffList = new List<GameObject>();

	//효과
	public Camera worldCamera;
	public Camera nguiCamera;
	public GameObject LabelEffs;
	public List<GameObject> LabelEffList = new List<GameObject>();
	int numCount = 0;

	float timer = 0;
	int count = 0;

	public void Awake()
	{
		// The true argument includes inactive children, and the parent itself is added too if it
		// carries the tag.
		Transform[] children = Panel_GetMoney_CoinEff.GetComponentsInChildren<Transform>(true);
		for(int child = 0; child < children.Length; child++){
			if(children[child].CompareTag("CoinEff") == true)
				Panel_GetMoney_CoinEffList.Add(children[child].gameObject);
		}
		children = LabelEffs.GetComponentsInChildren<Transform>(true);
		for(int child = 0; child < children.Length; child++){
			if(children[child].CompareTag("Ui") == true)
				LabelEffList.Add(children[child].gameObject);
		}
	}
	
	// Use this for initialization
	void Start () {
		GameManager.Instance.touchMoneyAction = this;
		StartCoroutine("UpdateCoru");
	}

	IEnumerator UpdateCoru()
	{
		while(true)
		{
			if(Input.GetMouseButtonDown(0) ==  true)
			{
				float tempX = UnityEngine.Random.Range(-345f, +345f);
				float tempY = UnityEngine.Random.Range(-305f, +435f);
				Vector3 spawnPos = new Vector3(tempX, tempY, 0);
				// Wraps before indexing: with three coins, count goes 0, 1, 2 and then back to 0,
				// reusing the oldest coin even if it is still animating.
				if(count == Panel_GetMoney_CoinEffList.Count)
					count = 0;
				Panel_GetMoney_CoinEffList[count].transform.localPosition = spawnPos;
				Panel_GetMoney_CoinEffList[count].SetActive(true);
				count++;

				Invoke("GetMoney",0.1f);
			}
			yield return null;
		}
	}

	public void GetMoney()
	{
		float tempX = UnityEngine.Random.Range(-345f, +345f);
		float tempY = UnityEngine.Random.Range(-305f, +435f);
		Vector3 spawnPos = new Vector3(tempX, tempY, 0);
		if(count == Panel_GetMoney_CoinEffList.Count)
			count = 0;
		Panel_GetMoney_CoinEffList[count].transform.localPosition = spawnPos;
		Panel_GetMoney_CoinEffList[count].SetActive(true);
		count++;
	}

	public void GetMoneyLabelEff(int num)
	{
		if(numCount == LabelEffList.Count)
			numCount = 0;

		LabelEffList[numCount].GetComponent<TouchMoneyCoinLabelEffOff>().EnableEff(num);
		LabelEffList[numCount].SetActive(true);
		numCount++;
	}
}
