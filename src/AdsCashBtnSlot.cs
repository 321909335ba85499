/*
 * Fills one store button's labels from its slot number and passes clicks to the in-app purchase
 * manager. Slot 0 offers ad removal and shows the saved ad state. Slots 1 to 5 show a fixed amount
 * and price. ViewInfo runs once, from Start.
 */
using UnityEngine;

public class AdsCashBtnSlot : MonoBehaviour {
	TextData textData;
	public int slotNum;
	public UILabel LabelLevel_Name;
	public UILabel LabelValue;
	public UILabel LabelPrice;
	public GameObject Button;
	
	void Start () {
		textData = GameManager.Instance.textData;
		ViewInfo ();
	}

	public void ViewInfo()
	{
		// slotNum is set by CashManager.Awake in hierarchy order, and Start runs after Awake, so
		// the switch sees the final number. Numbers above 5 leave the labels untouched.
		switch (slotNum) {
		case 0:
			LabelLevel_Name.text= textData.Texts[162].text; // 광고 제거 
			LabelValue.text = textData.Texts[163].text; // 광고 배너 제거 
			
			
			
			string adChkTemp = GameManager.Instance.gameInfo.adChk;
			// Only the not-removed value turns the collider on, so the button can be pressed. If
			// adChk matches neither value, the price text and the collider keep their previous
			// state.
			if(adChkTemp == "요요요미_광고제거_안함")
			{
				LabelPrice.text = "$ 1.99";
				Button.GetComponent<Collider> ().enabled = true;
			}
			else if(adChkTemp == "요요요미_광고제거_완료")
			{
				LabelPrice.text = textData.Texts[164].text;
				Button.GetComponent<Collider> ().enabled = false;
			}
			break;
		case 1:
			LabelLevel_Name.text = textData.Texts[97].text;
			LabelValue.text = textData.Texts[81].text+" +20";
			LabelPrice.text = "$ 1.99";   
			break;
		case 2:
			LabelLevel_Name.text = textData.Texts[97].text;
			LabelValue.text = textData.Texts[81].text+" +50";
			LabelPrice.text = "$ 3.99";    
			break;
			
		case 3:
			LabelLevel_Name.text = textData.Texts[97].text;
			LabelValue.text = textData.Texts[81].text+" +150";
			LabelPrice.text = "$ 9.99";  
			break;
			
		case 4:
			LabelLevel_Name.text = textData.Texts[97].text;
			LabelValue.text = textData.Texts[81].text+" +300";
			LabelPrice.text = "$ 19.99"; 
			break;
			
		case 5:
			LabelLevel_Name.text = textData.Texts[97].text;
			LabelValue.text = textData.Texts[81].text+" +2000";
			LabelPrice.text = "$ 99.99";  
			break;
		default:
			break;
		}
	}
	
	
	public void BtnClick()
	{
		// The slot number is passed unchanged, so purchase handling follows the same 0 to 5 layout
		// as the labels.
		GameManager.Instance.inAppManager.BuyInApp (slotNum);
	}
}
