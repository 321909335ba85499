using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class TalkBox : MonoBehaviour {
	
	public GameObject TalkBoxObj;		// 말풍선 오브젝트 관리.
	public UILabel LabelText;			// 텍스트.
	TweenScale TS;						// 말풍선 Pop효과

	public List<string> Dancer_1_Talk = new List<string>();		// 1번 춤꾼의 말하는 내용.
	public List<string> Dancer_2_Talk = new List<string>();		// 2번 춤꾼의 말하는 내용.
	public List<string> Dancer_3_Talk = new List<string>();		// 3번 춤꾼의 말하는 내용.
	public List<string> Dancer_4_Talk = new List<string>();		// 4번 춤꾼의 말하는 내용.
	public List<string> Dancer_5_Talk = new List<string>();		// 5번 춤꾼의 말하는 내용.
	public List<string> Dancer_6_Talk = new List<string>();		// 6번 춤꾼의 말하는 내용.
	public List<string> Dancer_7_Talk = new List<string>();		// 7번 춤꾼의 말하는 내용.
	public List<string> Dancer_8_Talk = new List<string>();		// 8번 춤꾼의 말하는 내용.
	public List<string> Dancer_9_Talk = new List<string>();		// 9번 춤꾼의 말하는 내용.
	public List<string> Dancer_10_Talk = new List<string>();		// 10번 춤꾼의 말하는 내용.
	public List<string> Dancer_11_Talk = new List<string>();		// 11번 춤꾼의 말하는 내용.
	public List<string> Dancer_12_Talk = new List<string>();		// 12번 춤꾼의 말하는 내용.
	public List<string> Dancer_13_Talk = new List<string>();		// 13번 춤꾼의 말하는 내용.
	public List<string> Dancer_14_Talk = new List<string>();		// 14번 춤꾼의 말하는 내용.
	public List<string> Dancer_15_Talk = new List<string>();		// 15번 춤꾼의 말하는 내용.
	public List<string> Dancer_16_Talk = new List<string>();		// 16번 춤꾼의 말하는 내용.
	public List<string> Dancer_17_Talk = new List<string>();		// 17번 춤꾼의 말하는 내용.
	public List<string> Dancer_18_Talk = new List<string>();		// 18번 춤꾼의 말하는 내용.
	public List<string> Dancer_19_Talk = new List<string>();		// 19번 춤꾼의 말하는 내용.
	public List<string> Dancer_20_Talk = new List<string>();		// 20번 춤꾼의 말하는 내용.


	void Start() {
		// This registers with GameManager so other code can reach this component, for example to
		// call DisableTalkBoxObj.
		GameManager.Instance.talkBox = this;//게임 매니저 참조.

		TS = TalkBoxObj.GetComponent<TweenScale>();		// 말풍선 Pop효과 참조..
		// 춤꾼들이 말할 대사..
		SetTalkList();

		// Starting by name lets StopCoroutine("TalkBoxCoru") stop the loop.
		StartCoroutine("TalkBoxCoru");
	}

	// 랜덤하게 춤꾼을 골라서 그 춤꾼의 대사를 말풍선으로 표시.
	IEnumerator TalkBoxCoru() {
		while (true) {
			// The float overload of Random.Range returns a value between 6 and 10 seconds, so
			// bubbles appear at irregular intervals.
			float timer = Random.Range(6.0f, 10.0f);
			yield return new WaitForSeconds(timer);

			// A bubble only appears when no invest, build or money mode is active and no bubble is
			// already showing. Otherwise this cycle is skipped and the next wait starts.
			if (GameManager.Instance.investManager.investMode == false && GameManager.Instance.buildingManager.buildMode == false && GameManager.Instance.touchMoneyPiver.piverFlag == false && TalkBoxObj.activeSelf == false) {
				// 잠금상태가 아닌 춤꾼의 인원 수 체크..
				int count = 0;
				foreach (int level in GameManager.Instance.dancerLevelList) {
					if (level != 0)
						++count;
				}
				// 춤꾼의 인원 수 만큼 랜덤으로 선택...
				count = Random.Range(1, count + 1);
				SetTalk( count );
				// 선택된 춤꾼의 대사로 말풍선 Popup...
				TS.ResetToBeginning();
				TS.enabled = true;

				// 말풍선 등장 위치 갱신..
				Vector3 position = GameManager.Instance.dancerManager.DancerCharacterList[count-1].transform.position;
				// The dancer's world position goes through viewport space to land at the same
				// on-screen spot under the NGUI camera.
				Vector3 convertPos = UICamera.mainCamera.ViewportToWorldPoint(Camera.main.WorldToViewportPoint(position));
				// Zeroing z keeps the bubble on the UI plane.
				convertPos.z = 0;
				TalkBoxObj.transform.position = convertPos;
				// The bubble is activated last, after its text and position are set.
				TalkBoxObj.SetActive(true);
			}
		}
	}


	// 말풍선 숨김...
	public void DisableTalkBoxObj() {
		TalkBoxObj.SetActive(false);
	}
		

	// 춤꾼 번호를 파라미터로 받아서 해당 춤꾼의 명대사중 하나를 출력..
	void SetTalk(int dancerNum) {
		// Dancer numbers outside 1 to 20 match no case, so the label keeps its previous text.
		switch (dancerNum) {
		case 1:
			// Random.Range with ints excludes the upper bound, so this picks index 0 to 9,
			// matching the ten lines added per dancer in SetTalkList.
			LabelText.text = Dancer_1_Talk[Random.Range(0, 10)];
			break;
		case 2:
			LabelText.text = Dancer_2_Talk[Random.Range(0, 10)];
			break;
		case 3:
			LabelText.text = Dancer_3_Talk[Random.Range(0, 10)];
			break;
		case 4:
			LabelText.text = Dancer_4_Talk[Random.Range(0, 10)];
			break;
		case 5:
			LabelText.text = Dancer_5_Talk[Random.Range(0, 10)];
			break;
		case 6:
			LabelText.text = Dancer_6_Talk[Random.Range(0, 10)];
			break;
		case 7:
			LabelText.text = Dancer_7_Talk[Random.Range(0, 10)];
			break;
		case 8:
			LabelText.text = Dancer_8_Talk[Random.Range(0, 10)];
			break;
		case 9:
			LabelText.text = Dancer_9_Talk[Random.Range(0, 10)];
			break;
		case 10:
			LabelText.text = Dancer_10_Talk[Random.Range(0, 10)];
			break;
		case 11:
			LabelText.text = Dancer_11_Talk[Random.Range(0, 10)];
			break;
		case 12:
			LabelText.text = Dancer_12_Talk[Random.Range(0, 10)];
			break;
		case 13:
			LabelText.text = Dancer_13_Talk[Random.Range(0, 10)];
			break;
		case 14:
			LabelText.text = Dancer_14_Talk[Random.Range(0, 10)];
			break;
		case 15:
			LabelText.text = Dancer_15_Talk[Random.Range(0, 10)];
			break;
		case 16:
			LabelText.text = Dancer_16_Talk[Random.Range(0, 10)];
			break;
		case 17:
			LabelText.text = Dancer_17_Talk[Random.Range(0, 10)];
			break;
		case 18:
			LabelText.text = Dancer_18_Talk[Random.Range(0, 10)];
			break;
		case 19:
			LabelText.text = Dancer_19_Talk[Random.Range(0, 10)];
			break;
		case 20:
			LabelText.text = Dancer_20_Talk[Random.Range(0, 10)];
			break;
		}
	}


	// 춤꾼들이 말할 대사들을 List에 Setting..
	// 스킨은 Reset이 가능하기 때문에 default스킨으로 대사 리스트를 만듬..
	// 그 리스트 중 랜덤하게 대사를 출력..
	void SetTalkList() {
		// dancerInfoDic key 0 belongs to dancer 1, so the keys are one less than the dancer
		// numbers.
		List<DancerInfo> infoList = GameManager.Instance.dancerInfoDic[0];
		// Entries 1 to 10 of each dancer's default-skin info list become its lines, so the list
		// must hold at least 11 entries. Index 0 is skipped. Each talk list then holds exactly ten
		// lines, which SetTalk relies on.
		for (int i = 1; i < 11; ++i) {
			Dancer_1_Talk.Add( infoList[i].explanation );
		}
		infoList = GameManager.Instance.dancerInfoDic[1];
		for (int i = 1; i < 11; ++i) {
			Dancer_2_Talk.Add( infoList[i].explanation );
		}
		infoList = GameManager.Instance.dancerInfoDic[2];
		for (int i = 1; i < 11; ++i) {
			Dancer_3_Talk.Add( infoList[i].explanation );
		}
		infoList = GameManager.Instance.dancerInfoDic[3];
		for (int i = 1; i < 11; ++i) {
			Dancer_4_Talk.Add( infoList[i].explanation );
		}
		infoList = GameManager.Instance.dancerInfoDic[4];
		for (int i = 1; i < 11; ++i) {
			Dancer_5_Talk.Add( infoList[i].explanation );
		}
		infoList = GameManager.Instance.dancerInfoDic[5];
		for (int i = 1; i < 11; ++i) {
			Dancer_6_Talk.Add( infoList[i].explanation );
		}
		infoList = GameManager.Instance.dancerInfoDic[6];
		for (int i = 1; i < 11; ++i) {
			Dancer_7_Talk.Add( infoList[i].explanation );
		}
		infoList = GameManager.Instance.dancerInfoDic[7];
		for (int i = 1; i < 11; ++i) {
			Dancer_8_Talk.Add( infoList[i].explanation );
		}
		infoList = GameManager.Instance.dancerInfoDic[8];
		for (int i = 1; i < 11; ++i) {
			Dancer_9_Talk.Add( infoList[i].explanation );
		}
		infoList = GameManager.Instance.dancerInfoDic[9];
		for (int i = 1; i < 11; ++i) {
			Dancer_10_Talk.Add( infoList[i].explanation );
		}
		infoList = GameManager.Instance.dancerInfoDic[10];
		for (int i = 1; i < 11; ++i) {
			Dancer_11_Talk.Add( infoList[i].explanation );
		}
		infoList = GameManager.Instance.dancerInfoDic[11];
		for (int i = 1; i < 11; ++i) {
			Dancer_12_Talk.Add( infoList[i].explanation );
		}
		infoList = GameManager.Instance.dancerInfoDic[12];
		for (int i = 1; i < 11; ++i) {
			Dancer_13_Talk.Add( infoList[i].explanation );
		}
		infoList = GameManager.Instance.dancerInfoDic[13];
		for (int i = 1; i < 11; ++i) {
			Dancer_14_Talk.Add( infoList[i].explanation );
		}
		infoList = GameManager.Instance.dancerInfoDic[14];
		for (int i = 1; i < 11; ++i) {
			Dancer_15_Talk.Add( infoList[i].explanation );
		}
		infoList = GameManager.Instance.dancerInfoDic[15];
		for (int i = 1; i < 11; ++i) {
			Dancer_16_Talk.Add( infoList[i].explanation );
		}
		infoList = GameManager.Instance.dancerInfoDic[16];
		for (int i = 1; i < 11; ++i) {
			Dancer_17_Talk.Add( infoList[i].explanation );
		}
		infoList = GameManager.Instance.dancerInfoDic[17];
		for (int i = 1; i < 11; ++i) {
			Dancer_18_Talk.Add( infoList[i].explanation );
		}
		infoList = GameManager.Instance.dancerInfoDic[18];
		for (int i = 1; i < 11; ++i) {
			Dancer_19_Talk.Add( infoList[i].explanation );
		}
		infoList = GameManager.Instance.dancerInfoDic[19];
		for (int i = 1; i < 11; ++i) {
			Dancer_20_Talk.Add( infoList[i].explanation );
		}
	}

} // class TalkBox
