/*
 * Renders and operates one upgrade slot. slotNum selects the level from reinforceLevelList and the
 * per-level table from reinforceInfoDic; entry 0 supplies the name and explanation, and the entry
 * at the current level supplies the value and increase percent. Below the top entry the slot shows
 * the next entry's price; at the top it shows MAX. BuyChk recolours the slot by affordability, and
 * BuyBtn opens the manager's upgrade popup for this slot only when the next level is affordable,
 * without deducting money here.
 */
using System.Collections.Generic;
using UnityEngine;

public class ReinforceBtnSlot : MonoBehaviour
{
    TextData textData;

    public UISprite SpriteIcon;
    public UILabel LabelLevel_Name;
    public UILabel LabelValue;
    public UILabel LabelPrice;
    public UISprite SpriteBack;
    public UISprite btnBackground;
    public UISprite btnBackgroundBack;

    public GameObject Button;

    public int slotNum;

    void Start()
    {
        textData = GameManager.Instance.textData;

        ViewInfo();
    }

    public void ViewInfo()
    {
        int level = GameManager.Instance.reinforceLevelList[slotNum];
        List<ReinforceInfo> reinforceInfoList = GameManager.Instance.reinforceInfoDic[slotNum];

        string name = reinforceInfoList[0].name;
        string explanation = reinforceInfoList[0].explanation;
        float valueF = reinforceInfoList[level].value;
        float perValue = reinforceInfoList[level].upgradePer;

        LabelLevel_Name.text = "LV." + level + " " + name;

        //최대 레벨일 경우
        if( level >= reinforceInfoList.Count-1 )
        {
            string valueStr = SetValStr(slotNum, valueF);

            LabelValue.text = "[ffcc00]" + valueStr + "[-]";
            LabelPrice.text = "MAX";
        }
        //아닐경우
        else
        {
            string valueStr = SetValStr(slotNum, valueF);

            // Example: on slot 5 with a value of 50 and an upgradePer of 10, this shows "50" plus
            // entry 34, then a second line with entry 31 and "10%".
            LabelValue.text = "[ffcc00]" + valueStr  + "[-]" + "\n" + textData.Texts[31].text + perValue.ToString("n0") + "%";
            
            decimal price = reinforceInfoList[level+1].price;
            LabelPrice.text = price.ToString("n0");
        }
    }

    /// <summary>
    /// Formats the value with a slot-specific prefix or suffix from the text table; slots 0 and 1
    /// share one format, and a slot outside 0 to 6 yields an empty string.
    /// </summary>
    string SetValStr( int slotNum, float value )
    {
        string valueStr = string.Empty;

        switch( slotNum )
        {
            case 0 :
                valueStr = "+" + value.ToString("n0") + textData.Texts[32].text;              
                break;
            case 1 :
                valueStr = "+" + value.ToString("n0") + textData.Texts[32].text;              
                break;
            case 2 :
                valueStr = textData.Texts[35].text + value.ToString("n0")+ "%";
                break;
            case 3 :
                valueStr = textData.Texts[36].text + value.ToString("n0") + textData.Texts[37].text;
                break;
            case 4 :
                valueStr = textData.Texts[38].text + value.ToString("n0");
                break;
            case 5 :
                valueStr = value.ToString("n0") + textData.Texts[34].text;
                break;
            case 6 :
                valueStr = textData.Texts[39].text + value.ToString("n0") + textData.Texts[37].text;
                break;
        }

        return valueStr;
    }

    public void BuyChk()
    {
        int level = GameManager.Instance.reinforceLevelList[slotNum];
        List<ReinforceInfo> reinforceInfoList = GameManager.Instance.reinforceInfoDic[slotNum];

        // Maxed and unaffordable slots share the gray look; only an affordable next level turns
        // the slot blue and orange.
        if( level >= reinforceInfoList.Count - 1 )
        {
            SpriteBack.color = Color.gray;
            btnBackground.color = Color.gray;
            btnBackgroundBack.color = new Color32(77,77,77,255);

            return;
        }

        decimal price = reinforceInfoList[level+1].price;
        decimal money = GameManager.Instance.gameInfo.money;
        if( money < price )
        {
            SpriteBack.color = Color.gray;
            btnBackground.color = Color.gray;
            btnBackgroundBack.color = new Color32(77,77,77,255);
        }

        else
        {
            SpriteBack.color = new Color32(0,104,255,255);
            btnBackground.color = new Color32(255,185,0,255);
            btnBackgroundBack.color = new Color32(120,87,0,255);
        }
    }

    public void BuyBtn()
    {
        int level = GameManager.Instance.reinforceLevelList[slotNum];
        List<ReinforceInfo> reinforceInfoList = GameManager.Instance.reinforceInfoDic[slotNum];

        //최대 레벨일 경우
        if( level >= reinforceInfoList.Count - 1 )
        {
            Debug.Log("이미 만렙임" );
            return;
        }

        // Repeats BuyChk's checks, so clicking a gray button does nothing.
        decimal price = reinforceInfoList[level+1].price;
        decimal money = GameManager.Instance.gameInfo.money;
        if( money < price )
        {
            Debug.Log("돈이 부족함");
            return;
        }

        //현재 UI 액티브 시키고~ 시작!
        GameManager.Instance.reinforceManager.ActiveReinforcePop(slotNum);
    }
}
