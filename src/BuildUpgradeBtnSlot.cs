/*
 * Drives one building button in the upgrade list: it shows the building's name, the share of its
 * floors bought and the summed income of those floors, and on click switches the scene to that
 * building. GetBuildingPrice maps the slot to a fixed run of buildingInfoList entries and, as side
 * effects, sets buildingName and per, so it must run before ViewInfo writes those labels. The
 * click hides every building, shows the chosen one, moves the main camera to its stored pose and
 * opens the floor buttons.
 */
using UnityEngine;

public class BuildUpgradeBtnSlot : MonoBehaviour
{
    private TextData textData;

    public UILabel LabelPricePer;
    public UILabel LabelName;
    public UILabel LabelPriceText;
    public UILabel LabelPriceValue;

    /// <summary>
    /// Percentage of the building's floors bought, written by GetBuildingPrice.
    /// </summary>
    public float per;

    public int slotNum;
    public string buildingName = string.Empty;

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
        // Must come first: this call also sets per and buildingName, which the next lines print.
        decimal price = GetBuildingPrice(slotNum);

        LabelPricePer.text = per.ToString("0") + "%";
        LabelName.text = buildingName.ToString();
        LabelPriceText.text = textData.Texts[56].text;
        LabelPriceValue.text = price.ToString("n0");
    }

    // 버튼을 클릭했을 때 해당 건물 팔레이스만 활성화 시키고

    public void ActiveBtn()
    {
        // 두 버튼 비활성화
        GameManager.Instance.buildingManager.DisableBuildUpgradeBtn();

        // 모든 팔레이스 집합 비활성화

        for (int i = 0; i < GameManager.Instance.buildingManager.BuildingsObjList.Count; i++)
        {
            // Every building is hidden first, so exactly the chosen one remains visible.
            GameManager.Instance.buildingManager.BuildingsObjList[i].SetActive(false);
        }

        // 해당 팔레이스만 활성화

        GameManager.Instance.buildingManager.BuildingsObjList[slotNum].SetActive(true);

		//★ 각 건물 카메라 이동
		Camera cam1 = Camera.main;
		// The camera pose lists are offset by 2, so slot 0 uses entry 2 and each list needs at
		// least slotNum + 3 entries.
		cam1.transform.position = GameManager.Instance.cameraPos.cameraPosList[slotNum + 2];
		cam1.transform.localRotation = GameManager.Instance.cameraPos.cameraRotList[slotNum + 2];

        // F번호 버튼 UI 활성화
        GameManager.Instance.buildingManager.ActiveFNumberBtn(slotNum);


    }

    /// <summary>
    /// Slots 0 to 14 map to consecutive runs of entries; e.g. slot 4 covers entries 16 to 21 (6
    /// floors) and slot 14 covers 100 to 112. A slot outside 0 to 14 keeps first 0 and total 0, so
    /// the name comes from entry 0, the sum is 0 and per becomes NaN.
    /// </summary>
    decimal GetBuildingPrice(int slotNum)
    {
        int fNumFirst = 0;
        int fNumTotal = 0;

        switch (slotNum)
        {
            case 0:
                fNumFirst = 0;
                fNumTotal = 4;
                break;
            case 1:
                fNumFirst = 4;
                fNumTotal = 4;                
                break;
            case 2:
                fNumFirst = 8;
                fNumTotal = 4;
                break;
            case 3:
                fNumFirst = 12;
                fNumTotal = 4;
                break;
            case 4:
                fNumFirst = 16;
                fNumTotal = 6;
                break;
            case 5:
                fNumFirst = 22;
                fNumTotal = 5;
                break;
            case 6:
                fNumFirst = 27;
                fNumTotal = 5;
                break;
            case 7:
                fNumFirst = 32;
                fNumTotal = 8;
                break;
            case 8:
                fNumFirst = 40;
                fNumTotal = 7;
                break;
            case 9:
                fNumFirst = 47;
                fNumTotal = 7;
                break;
            case 10:
                fNumFirst = 54;
                fNumTotal = 7;
                break;
            case 11:
                fNumFirst = 61;
                fNumTotal = 13;
                break;
            case 12:
                fNumFirst = 74;
                fNumTotal = 13;
                break;
            case 13:
                fNumFirst = 87;
                fNumTotal = 13;
                break;
            case 14:
                fNumFirst = 100;
                fNumTotal = 13;
                break;        
		}

        //건물 이름을 가져옴
        buildingName = GameManager.Instance.buildingInfoList[fNumFirst].name;

		decimal adPrice = 0;

        int boughtFloors = 0;
        for (int i = 0; i < fNumTotal; i++)
        {
            if (GameManager.Instance.buildingInfoList[i + fNumFirst].buyChk)
            {
			// Only bought floors add income, so adPrice is the building's current earnings rather
			// than a purchase cost.
			adPrice += GameManager.Instance.buildingInfoList[i + fNumFirst].value;
                boughtFloors++;
            }
        }

        // Casting to float first avoids integer division; e.g. 3 of 4 floors bought gives 75,
        // shown as 75%.
        per = (float)boughtFloors / fNumTotal * 100;

        return adPrice;
    }

}
