/*
 * Drives the reinforce popup for one upgrade slot, chosen by slotNum, using GameManager's per-slot
 * level list and info lists. ViewInfo fills the labels from the current and next entries. Update
 * hides the popup at the top level and tints the button by affordability each frame. ReinforceBtn
 * pays, rolls the chance, opens the success or failure popup and refreshes dependent views. Both
 * outcomes cost the same price and end with a game save, but only success raises the level and
 * triggers the per-slot recalculation.
 */
using UnityEngine;

using System;
using System.Collections.Generic;

public class ReinforceUpgradePop : MonoBehaviour
{
    public int slotNum;                                     // 강화항목 몇번째?

    private TextData textData;

    public UILabel LabelTitle;                              // 강화
    public UILabel LabelReinforceExplanation;               // Lv.1 Click 강화 => 설명 : 터치할 경우 +1의 돈을 적립해줍니다.
    public UILabel LabelSucPerText;                         // 강화 성공 확률:
    public UILabel LabelSucPerValue;                        // 50 %
    public UILabel LabelNeedPriceValue;                     // 필요한 돈 => 500
    public UILabel LabelStateInfoText;                      // 강화 결과
    public UILabel LabelStateInfoCurrentValue;              // 현재 설정값 => 터치 1번당 +1의 돈을 획득 => 이전(1) -> 현재 +3
    public UILabel ButtonReinforceLabel;

    public UISprite SpriteReinforceIcon;

    public UISprite Background;
    public UISprite Background_1;

    public GameObject SuccessPop;
    public GameObject FailPop;

    private void OnEnable()
    {
        // Text data and labels are refreshed on every activation, so reopening the popup for
        // another slot shows that slot's data.
        textData = GameManager.Instance.textData;
        ViewInfo();
    }

    public void ViewInfo()
    {
        int level = GameManager.Instance.reinforceLevelList[slotNum];
        List<ReinforceInfo> reinforceInfo = GameManager.Instance.reinforceInfoDic[slotNum];

        // Icon names are 1-based, so slot 0 uses reinforceIcon1.
        SpriteReinforceIcon.spriteName = "reinforceIcon" + (slotNum + 1);
        LabelTitle.text = textData.Texts[5].text;
        LabelReinforceExplanation.text = "LV." + reinforceInfo[level].level + " " + reinforceInfo[0].name;
        LabelSucPerText.text = textData.Texts[40].text;
        // The success chance comes from the current level's entry, while the price and the preview
        // value come from the next one.
        LabelSucPerValue.text = reinforceInfo[level].upgradePer.ToString("n0") + "%";
        LabelStateInfoText.text = textData.Texts[41].text;
        ButtonReinforceLabel.text = textData.Texts[5].text;

        // At the top level there is no next entry, so the price and result labels keep whatever
        // text they last had.
        if (level < reinforceInfo.Count - 1)
        {
            LabelNeedPriceValue.text = reinforceInfo[level + 1].price.ToString("n0");

            float currentValue = reinforceInfo[level].value;
            float nextvalue = reinforceInfo[level + 1].value;

            string resultStr = SetValStr(slotNum, currentValue, nextvalue);
            LabelStateInfoCurrentValue.text = resultStr;
        }
    }

    /// <summary>
    /// Builds a two-line comparison of the current and next value, with the second line wrapped in
    /// NGUI color markup [ffcc00]...[-] to highlight it. Each value is rounded to a whole number
    /// with group separators, so 1234.6 shows as 1,235. Slots 0 and 1 share one layout, and any
    /// slot outside 0 to 6 gets an empty string.
    /// </summary>
    string SetValStr(int slotNum, float value1, float value2)
    {
        string str = string.Empty;

        switch (slotNum)
        {
            case 0:
                str = textData.Texts[9].text + " +" + value1.ToString("n0") + textData.Texts[32].text + "\n[ffcc00]" + textData.Texts[42].text + " +" + value2.ToString("n0") + textData.Texts[32].text + "[-]";
                break;
            case 1:
                str = textData.Texts[9].text + " +" + value1.ToString("n0") + textData.Texts[32].text + "\n[ffcc00]" + textData.Texts[42].text + " +" + value2.ToString("n0") + textData.Texts[32].text + "[-]";
                break;
            case 2:
                str = textData.Texts[35].text + value1.ToString("n0") + "%" + "\n[ffcc00]" + textData.Texts[47].text + value2.ToString("n0") + "%[-]";
                break;
            case 3:
                str = textData.Texts[36].text + value1.ToString("n0") + textData.Texts[37].text + "\n[ffcc00]" + textData.Texts[48].text + value2.ToString("n0") + textData.Texts[37].text + "[-]";
                break;
            case 4:
                str = textData.Texts[52].text + textData.Texts[38].text + value1.ToString("n0") + "\n[ffcc00]" + textData.Texts[51].text + textData.Texts[38].text + value2.ToString("n0") + "[-]";
                break;
            case 5:
                str = textData.Texts[9].text + " +" + value1.ToString("n0") + textData.Texts[34].text + "\n[ffcc00]" + textData.Texts[42].text + " +" + value2.ToString("n0") + textData.Texts[34].text + "[-]";
                break;
            case 6:
                str = textData.Texts[39].text + value1.ToString("n0") + textData.Texts[37].text + "\n[ffcc00]" + textData.Texts[53].text + value2.ToString("n0") + textData.Texts[37].text + "[-]";
                break;
            default:
                break;
        }

        return str;
    }

    public void ReinforceBtn()
    {
        // The cost is always the next entry's price, and it is charged whether the roll succeeds
        // or fails.
        int level = GameManager.Instance.reinforceLevelList[slotNum];
        List<ReinforceInfo> reinforceInfo = GameManager.Instance.reinforceInfoDic[slotNum];

        decimal currentMoney = GameManager.Instance.gameInfo.money;

        if (currentMoney < reinforceInfo[level + 1].price)
        {
            Debug.Log("돈이 부족함");
            return;
        }

        // Integer Range excludes 100, so the roll is 0 to 99. Failure needs roll >= upgradePer, so
        // a 50 percent entry succeeds on 0..49, which is 50 of 100 rolls.
        float ranVal = UnityEngine.Random.Range(0, 100);

        // Compared against the current level's upgradePer. At 0 every roll fails, and at 100 or
        // more every roll succeeds.
        if (ranVal >= reinforceInfo[level].upgradePer)      // 실패
        {
            Debug.Log("강화 실패");
            GameManager.Instance.gameInfo.money -= reinforceInfo[level + 1].price;
            GameManager.Instance.resourceView.ViewInfo();
            GameManager.Instance.resourceView.MoneyTweenEff();
            GameManager.Instance.resourceView.MoneyIconTweenEff();

            if (!FailPop.activeSelf)
            {
                // slotNum is set before SetActive(true) because the failure popup's OnEnable reads
                // it to pick the price. If the popup is already open it is left as is, with no new
                // slotNum and no replayed tween.
                FailPop.transform.Find("ReinforceUpgrade_FailPop").GetComponent<ReinforceUpgradeFailPop>().slotNum = slotNum;
                FailPop.SetActive(true);
                FailPop.transform.Find("ReinforceUpgrade_FailPop").GetComponent<TweenScale>().ResetToBeginning();
                FailPop.transform.Find("ReinforceUpgrade_FailPop").GetComponent<TweenScale>().enabled = true;
            }
        }
        else                                                // 성공
        {
            Debug.Log("강화 성공!");
            GameManager.Instance.gameInfo.money -= reinforceInfo[level + 1].price;
            GameManager.Instance.resourceView.ViewInfo();
            GameManager.Instance.resourceView.MoneyTweenEff();
            GameManager.Instance.resourceView.MoneyIconTweenEff();

            // The level rises only after payment, so ViewInfo and the slot buttons below read the
            // new level.
            GameManager.Instance.reinforceLevelList[slotNum]++;

            if (!SuccessPop.activeSelf)
            {
                SuccessPop.transform.Find("ReinforceUpgrade_SuccessPop").GetComponent<ReinforceUpgradeSuccessPop>().slotNum = slotNum;
                SuccessPop.SetActive(true);
                SuccessPop.transform.Find("ReinforceUpgrade_SuccessPop").GetComponent<TweenScale>().ResetToBeginning();
                SuccessPop.transform.Find("ReinforceUpgrade_SuccessPop").GetComponent<TweenScale>().enabled = true;
            }

            ViewInfo();

            // Every reinforce slot button in the list is redrawn, not only this one.
            for (int i = 0; i < GameManager.Instance.reinforcePop.btnSlotList.Count; i++)
            {
                GameManager.Instance.reinforcePop.btnSlotList[i].GetComponent<ReinforceBtnSlot>().ViewInfo();      // 갱신
            }

            // Only slots 0, 1 and 5 change values the top bar shows, so only they trigger a
            // recalculation there. The other slots fall through with no extra work.
            switch (slotNum)
            {
                case 0:         // 배틀피버 최대 터치 입력 갑 증가
                    GameManager.Instance.topUi.CalTouchPriceMore();
                    GameManager.Instance.topUi.ViewTraningValue();
                    break;
                case 1:         // 배틀피버 최대 댄스 수익 증가
                    GameManager.Instance.topUi.CalDancePriceMore();
                    GameManager.Instance.topUi.ViewTraningValue();
                    break;
                case 2:         // 배틀피버 자동 터치 비율 증가
                    break;
                case 3:         // 배틀피버 Auto 터치 지속시간 증가
                    break;
                case 4:         // 배틀피버 초당 자동 레벨업 % 증가
                    break;
                case 5:         // 배틀피버 댄스 수익 갑 증가
                    GameManager.Instance.topUi.CalDanceSalaryPriceMore();
                    GameManager.Instance.topUi.ViewTraningValue();
                    break;
                case 6:
                    break;
                default:
                    break;
            }

            // Runs after the level list has been raised, so it sees the new level.
            GameManager.Instance.reinforceManager.ReinforceLoad();
        }

        // Saving runs after either outcome, since both change the money.
        GameManager.Instance.networkGameInfo_Save_Load.GameSave();
    }

    /// <summary>
    /// Runs every frame while the popup is open, so the button tint follows the balance as it
    /// changes.
    /// </summary>
    void Update()
    {
        int level = GameManager.Instance.reinforceLevelList[slotNum];
        List<ReinforceInfo> reinforceInfo = GameManager.Instance.reinforceInfoDic[slotNum];

        // Reaching the last entry closes the popup itself, which also stops these per-frame checks
        // until it is reopened.
        if (level == reinforceInfo.Count - 1)
        {
            gameObject.SetActive(false);
            return;
        }

        decimal currentMoney = GameManager.Instance.gameInfo.money;

        if (currentMoney < reinforceInfo[level + 1].price)
        {
            Background.color = Color.gray;
            Background_1.color = Color.black;
        }
        else
        {
            Background.color = new Color32(255, 195, 0, 255);
            Background_1.color = new Color32(81, 62, 0, 255);
        }
    }
}
