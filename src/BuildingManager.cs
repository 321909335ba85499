/*
 * Builds the building menu from tagged scene objects and drives its panels. Awake collects the
 * buildings and numbers the slot buttons; Start registers this component with GameManager and
 * loads the text table. Opening the list refreshes each slot and shows the bought percentage.
 * Choosing a slot shows that group's number buttons and the summed value of its bought entries.
 * Methods that read textData need Start to have run first.
 */
using UnityEngine;
using System;
using System.Collections.Generic; //List를 쓰기 위해 기술하는 구문

public class BuildingManager : MonoBehaviour {

	private TextData textData;
	public GameObject Buildings;
		
	public GameObject PanelBuilding;
	public GameObject PanelBuildingUpgrade;
	public GameObject BuildInfoUi;
	public UILabel LabelPer;
	public UILabel BuildInfoExplanationLabel;
	public GameObject PanelBuildingBuyViewPop;

	public List<GameObject> BuildingsObjList = new List<GameObject>(); //List<GameObject>로 선언된 자료형 리스트
	public List<GameObject> BuildUpgradeBtnList = new List<GameObject>(); //List<GameObject>로 선언된 자료형 리스트
	public List<GameObject> BuildFNumberBtnList = new List<GameObject>(); //List<GameObject>로 선언된 자료형 리스트
	
	public bool buildMode = false;
	public int buildingNum = 0; //건물 종류 숫자
	public int firstNum = 0; //각 건물별 시작 자릿수
	public int roopNum = 0; //건물별 반복 횟수

	private void Awake()
	{
		// Passing true also returns inactive objects and the root itself, so hidden buildings are
		// collected too; the tag filter drops everything else.
		Transform[] children = Buildings.GetComponentsInChildren<Transform>( true ); 
		for( int i = 0; i<children.Length; i++ )
		{
			if( children[i].CompareTag("Building") == false ) continue;
			BuildingsObjList.Add( children[i].gameObject );
		}

		int j = 0; //버튼 slotNum 체크용
		// j counts only tagged slots, so each slotNum equals its index in the list in hierarchy
		// order, e.g. the third "Slot" found gets 2.
		children = PanelBuilding.GetComponentsInChildren<Transform>( true ); 
		for( int i = 0; i<children.Length; i++ )
		{
			if( children[i].CompareTag("Slot") == false ) continue;
			BuildUpgradeBtnList.Add( children[i].gameObject );
			BuildUpgradeBtnList[j].GetComponent<BuildUpgradeBtnSlot>().slotNum = j;
			j=j+1;	
		}

		j = 0;
		// ActiveFNumberBtn indexes this list by firstNum, so the hierarchy order here must match
		// the group offsets in its switch.
		children = PanelBuildingUpgrade.GetComponentsInChildren<Transform>( true ); 
		for( int i = 0; i<children.Length; i++ )
		{
			if( children[i].CompareTag("Slot") == false ) continue;
			BuildFNumberBtnList.Add( children[i].gameObject );
			BuildFNumberBtnList[j].GetComponent<BuildFNumberBtnSlot>().slotNum = j;
			j=j+1;	
		}

		PanelBuilding.SetActive( false );
		BuildInfoUi.SetActive( false );
	}

	private void Start()
	{
		// ActiveBuildUpgradeBtn reaches this component through
		// GameManager.Instance.buildingManager, which is set here.
		GameManager.Instance.buildingManager = this;
		textData = GameManager.Instance.textData;

		//건물 컨텐츠 설명 
		BuildInfoExplanationLabel.text = textData.Texts[55].text;
	}

	//건물 리스트
	public void ActiveBuildUpgradeBtn()
	{
		PanelBuilding.SetActive( true );

		for( int i = 0; i<BuildUpgradeBtnList.Count; i++ )
		{
			BuildUpgradeBtnList[i].GetComponent<BuildUpgradeBtnSlot>().ViewInfo();
		}

		//1)최초 생성된 건물이 있다(건물구입 중에 메뉴 이탈하고 재진입했을 때)
		for( int i = 0; i<GameManager.Instance.buildingManager.BuildingsObjList.Count; i++ )
		{
			// Every collected building is shown when the list opens, so placed buildings reappear
			// after leaving and re-entering the menu.
			GameManager.Instance.buildingManager.BuildingsObjList[i].SetActive( true );
		}
		
		CalBuildingCompletePer();
	}

	public void DisableBuildUpgradeBtn()
	{
		PanelBuilding.SetActive( false );
	}

	//slot의 버튼을 누르면 활성화되는 숫자버튼 
	public void ActiveFNumberBtn( int slotNum )
	{

		// Each slot maps to a contiguous block: firstNum is its first index and roopNum its size,
		// so one block ends where the next begins, e.g. slot 4 covers 16 to 21 and slot 5 starts
		// at 22.
		buildingNum = slotNum;

		//언어 / 버튼배치 / 분량 등에 의해 칸갯수 상이
		//i)차례의 첫번째 건물 slotnum
		//ii)차례의 건물 갯수
		switch( slotNum )
		{
			case 0: firstNum = 0; roopNum = 4; break;
			case 1: firstNum = 4; roopNum = 4; break;
			case 2: firstNum = 8; roopNum = 4; break;
			case 3: firstNum = 12; roopNum = 4; break;
			case 4: firstNum = 16; roopNum = 6; break;
			case 5: firstNum = 22; roopNum = 5; break;
			case 6: firstNum = 27; roopNum = 5; break;
			case 7: firstNum = 32; roopNum = 8; break;
			case 8: firstNum = 40; roopNum = 7; break;
			case 9: firstNum = 47; roopNum = 7; break;
			case 10: firstNum = 54; roopNum = 7; break;
			case 11: firstNum = 61; roopNum = 13; break;
			case 12: firstNum = 74; roopNum = 13; break;
			case 13: firstNum = 87; roopNum = 13; break;
			case 14: firstNum = 100; roopNum = 13; break;
			default: break;
		}
		//부모 활성화
		BuildFNumberBtnList[firstNum].transform.parent.gameObject.SetActive( true );

		//자릿버튼 활성화
        for (int i = 0; i < roopNum; i++)
        {
			// Buttons of other groups are not touched here; DisableFNumberBtn clears them.
			BuildFNumberBtnList[i + firstNum].SetActive(true);
        }
		
		BuildInfoUi.SetActive( true );

		//건물 정보 UI
		UILabel LabelName = BuildInfoUi.transform.Find("LabelName").GetComponent<UILabel>();
		UILabel LabelPriceText = BuildInfoUi.transform.Find("LabelPriceText").GetComponent<UILabel>();
		UILabel LabelPriceValue = BuildInfoUi.transform.Find("LabelPriceValue").GetComponent<UILabel>();
		
		// Shows the name of the block's first building entry.
		LabelName.text = GameManager.Instance.buildingInfoList[firstNum].name;
		LabelPriceText.text = textData.Texts[56].text + " " + textData.Texts[57].text;//textData에서 불러오기
		
		//해당 건물에 지불하는 값 표시
		decimal value = CalBuildingGetPrice( slotNum, firstNum, roopNum );
		LabelPriceValue.text = value.ToString("n0");

    }

	//업그레이드 비용  가져오기
	public decimal CalBuildingGetPrice( int slotNum, int firstNum, int roopNum )
	{
		// Adds value for indices firstNum to firstNum+roopNum-1 whose buyChk is true; slotNum is
		// not read. E.g. slot 5 reads 22 to 26, and if only 22 and 24 are bought the result is
		// those two values summed.
		decimal full = 0;
		
		//구입한 건물의 값을 더하기
		for( int i=0;i<roopNum;i++ )
		{
			if( GameManager.Instance.buildingInfoList[i + firstNum].buyChk == false ) continue;
			full += GameManager.Instance.buildingInfoList[i + firstNum].value;
		}		
		
		return full;
	}

    public void DisableFNumberBtn()
    {
        // Walks every number button, so all groups are hidden whichever slot opened them.
        for (int i = 0; i < BuildFNumberBtnList.Count; i++)
        {
			//건물 별 숫자영역 표시
			if (BuildFNumberBtnList[i].transform.parent.gameObject.activeSelf)
			{
				BuildFNumberBtnList[i].transform.parent.gameObject.SetActive(false);
			}

			if (BuildFNumberBtnList[i].activeSelf)
			{
				BuildFNumberBtnList[i].SetActive(false);
			}
		}

		BuildInfoUi.SetActive( false );
	}

	
	//건물 버튼 완성도 계산	
	private void CalBuildingCompletePer()
	{
		float boughtCount = 0;

		for( int i=0;i<GameManager.Instance.buildingInfoList.Count;i++ )
		{
			if( GameManager.Instance.buildingInfoList[i].buyChk == false ) continue;
			boughtCount++;
		}

		// boughtCount is a float, so the division keeps its fraction; e.g. 3 bought of 12 gives
		// 25, and "n0" rounds 26.7 to "27".
		float percent = boughtCount / GameManager.Instance.buildingInfoList.Count * 100;
		LabelPer.text = percent.ToString("n0") + "% " + textData.Texts[58].text;
	}

	//건물 구입시 비주얼 연출
	public void ActiveBuildingBuyViewPop( int slotNum )
	{
		//버튼 눌러진 해당 슬롯 갯수를 저장
		PanelBuildingBuyViewPop.GetComponent<BuildingBuyCompletePop>().slotNum = slotNum;

		//tween 재조정 및 활성화
		PanelBuildingBuyViewPop.transform.Find("BuildingBuyViewPop").GetComponent<TweenScale>().ResetToBeginning();
		// Resetting before enabling makes the scale tween replay from its start on each purchase.
		PanelBuildingBuyViewPop.transform.Find("BuildingBuyViewPop").GetComponent<TweenScale>().enabled = true;

		PanelBuildingBuyViewPop.SetActive( true );
	}

}
