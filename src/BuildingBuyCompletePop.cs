/*
 * Fills the unlock popup for the floor at slotNum. The title names the building by its first entry
 * together with the floor number. The explanation shows that floor's name, or for a first floor
 * the name of an entry two to four places further on. Building indices are copied from
 * buildingManager on every refresh.
 */
using UnityEngine;

public class BuildingBuyCompletePop : MonoBehaviour
{
	private TextData textData;

	public UILabel LabelTitle;
	public UILabel LabelExplanation;

	public UILabel BtnOkLabel;

	public int slotNum;

	public int buildingNum;

	public int firstNum;
	public int roopNum;

	void OnEnable()
	{
		if (textData == null)
		{
			textData = GameManager.Instance.textData;
		}

		ViewInfo();
	}

	public void ViewInfo()
	{
		buildingNum = GameManager.Instance.buildingManager.buildingNum;
		firstNum = GameManager.Instance.buildingManager.firstNum;
		roopNum = GameManager.Instance.buildingManager.roopNum;

		// slotNum is set by the caller before the popup is enabled, since OnEnable reads it right
		// away.
		int fNumber =  GameManager.Instance.buildingInfoList[slotNum].FNumber;
         
		LabelTitle.text = "'" + GameManager.Instance.buildingInfoList[firstNum].name + " - " + fNumber.ToString() + " F' " + textData.Texts[59].text;


        if (GameManager.Instance.buildingInfoList[slotNum].FNumber == 1)
        {

            // The int overload excludes the upper bound, so rnd is 2, 3 or 4.
            int rnd = Random.Range(2, 5);

            LabelExplanation.text = GameManager.Instance.buildingInfoList[slotNum + rnd].name;
            
        }
        else
        {
            LabelExplanation.text = GameManager.Instance.buildingInfoList[slotNum].name;
        }

        
        BtnOkLabel.text = textData.Texts[60].text;


	}

}
