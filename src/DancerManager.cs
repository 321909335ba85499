/*
 * Gathers the objects tagged Dancer and hides them all in Awake. After the network load flag is
 * set, it shows each one whose current level entry is nonzero.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class DancerManager : MonoBehaviour {

	public GameObject DancerCharactersObj;
	
	public List<GameObject> DancerCharacterList = new List<GameObject>();

	void Awake () {
		Transform[] children = DancerCharactersObj.GetComponentsInChildren<Transform>(true);
		for (int i = 0; i < children.Length; i ++) {
			if (children [i].CompareTag ("Dancer")) {
				DancerCharacterList.Add (children[i].gameObject);

			}
		}

		for (int i = 0; i < DancerCharacterList.Count; i++) {
			DancerCharacterList[i].SetActive(false);

			
		}







	}
	
	IEnumerator Start () {
		GameManager.Instance.dancerManager = this;
		
		// Checks once per frame until GameManager reports the network load done, so the level list
		// and the dancer info are read only after that.
		while (!GameManager.Instance.NetworkLoadCompleteChk) {
			yield return null;
		}
		
		
		DancerLoad ();
	}

	public void DancerLoad()
	{
		for (int i = 0; i < DancerCharacterList.Count; i++) {

			// if not unlock nothing...
			int dancerLevel = GameManager.Instance.dancerLevelList [i];

			// Dancer i in hierarchy order is matched to dictionary key i and level entry i. The
			// current level indexes into that dancer's list, and a level field of 0 keeps the
			// dancer hidden. Dancers are only ever switched on here.
			List<DancerInfo> dancerInfoList = GameManager.Instance.dancerInfoDic [i];


			if(dancerInfoList[dancerLevel].level == 0)
			{
				continue;
			}

			if(!DancerCharacterList[i].activeSelf)
			{
				DancerCharacterList[i].SetActive(true);
			}
			
		}
		
	}
}
