/*
 * Shows, buys and unlocks levels of one dancer, picked by slotNum, from GameManager's
 * dancerLevelList and dancerInfoDic. ViewInfo fills the labels, BuyChk tints the slot by
 * affordability, and BuyBtn spends money and raises the level. LockChk decides whether the slot is
 * locked, waiting for its first purchase, or open. Each slot's unlocking depends on the previous
 * slot's dancer, so a purchase here triggers a lock check across all slots.
 */
using System.Collections.Generic;
using UnityEngine;

public class TraningBtnSlot : MonoBehaviour
{
    private TextData textData;

    public UISprite SpriteIcon;
    public UILabel LabelLevel_Name;
    public UILabel LabelValue;
    public UILabel LabelPrice;

    public UISprite SpriteBack;
    public UISprite btnBackground;
    public UISprite btnBackgroundBack;

    public GameObject LockObj;
    public GameObject UnlockBtn;

    /// <summary>
    /// Assigned by TraningPop.Awake from the slot's position in its list.
    /// </summary>
    public int slotNum;

    public GameObject Button;

    void Start()
    {
        textData = GameManager.Instance.textData;
        ViewInfo();

        // Lock state is set after the labels, and again by TraningPop.BtnLockChk whenever a dancer
        // is bought.
        LockChk();
    }

    public void ViewInfo()
    {
        int level = GameManager.Instance.dancerLevelList[slotNum];
        List<DancerInfo> dancerInfo = GameManager.Instance.dancerInfoDic[slotNum];

        string name = dancerInfo[0].name;
        string explanation = dancerInfo[0].explanation;
        long danceValue = dancerInfo[level].danceValue;
        long salaryValue = dancerInfo[level].salaryValue;

        // The raw level index is shown here. Entry 0 gives the name and explanation, and the
        // current entry gives the dance and salary values.
        LabelLevel_Name.text = "LV." + level + " " + name;
        LabelValue.text = textData.Texts[10].text + danceValue.ToString("n0") + "\n" + textData.Texts[11].text + salaryValue.ToString("n0");

        if (level >= dancerInfo.Count - 1)         // MAX가 되면 가격 숨김 표시
        {
            LabelPrice.text = "MAX";
        }
        else
        {
            decimal price = dancerInfo[level + 1].price;
            LabelPrice.text = price.ToString("n0");
        }
    }

    /// <summary>
    /// Same tint rules as the touch money slot: gray when maxed or unaffordable.
    /// </summary>
    public void BuyChk()
    {
        int level = GameManager.Instance.dancerLevelList[slotNum];
        List<DancerInfo> dancerInfo = GameManager.Instance.dancerInfoDic[slotNum];

        if (level >= dancerInfo.Count - 1)          // MAX가 되면 아이템 구매가 되지 않도록
        {
            SpriteBack.color = Color.gray;
            btnBackground.color = Color.gray;
            btnBackgroundBack.color = new Color32(77, 77, 77, 255);
            return;
        }

        decimal price = dancerInfo[level + 1].price;
        decimal currentMoney = GameManager.Instance.gameInfo.money;

        if (currentMoney < price)
        {
            SpriteBack.color = Color.gray;
            btnBackground.color = Color.gray;
            btnBackgroundBack.color = new Color32(77, 77, 77, 255);
        }
        else
        {
            SpriteBack.color = new Color32(0, 104, 255, 255);
            btnBackground.color = new Color32(255, 185, 0, 255);
            btnBackgroundBack.color = new Color32(120, 87, 0, 255);
        }
    }

    public void BuyBtn()                 // ⌒⌒ 구매
    {
        int level = GameManager.Instance.dancerLevelList[slotNum];
        List<DancerInfo> dancerInfo = GameManager.Instance.dancerInfoDic[slotNum];

        if (level >= dancerInfo.Count - 1)          // MAX가 되면 아이템 구매가 되지 않도록
        {
            return;
        }

        decimal price = dancerInfo[level + 1].price;
        decimal currentMoney = GameManager.Instance.gameInfo.money;

        if (currentMoney < price)
        {
            return;
        }

        GameManager.Instance.gameInfo.money -= price;
        GameManager.Instance.resourceView.ViewInfo();

        // Raising the level before the refresh calls lets ViewInfo, the lock checks and the dancer
        // reload all see the new level.
        GameManager.Instance.dancerLevelList[slotNum]++;
        {
            TweenColor tween = SpriteIcon.GetComponent<TweenColor>();               // 연출 : 아이콘
            tween.from = Color.yellow;
            tween.to = Color.white;
            tween.ResetToBeginning();
            tween.enabled = true;           // 연출

            TweenScale tween1 = LabelLevel_Name.GetComponent<TweenScale>();         // 연출 : 이름 글씨
            tween1.ResetToBeginning();
            tween1.enabled = true;           // 연출

            tween1 = Button.GetComponent<TweenScale>();                           // 연출 : 버튼
            tween1.ResetToBeginning();
            tween1.enabled = true;           // 연출
        }

        ViewInfo();
        GameManager.Instance.traningPop.BuyChk();
        // Rechecks every slot's lock, since this purchase may lift the previous-dancer requirement
        // of the next slot or complete a first purchase.
        GameManager.Instance.traningPop.BtnLockChk();
        GameManager.Instance.dancerManager.DancerLoad();

        GameManager.Instance.topUi.CalDancePriceMore();
        GameManager.Instance.topUi.CalDanceSalaryPriceMore();

        GameManager.Instance.topUi.ViewTraningValue();
        GameManager.Instance.topUi.ViewSalaryValue();
    }
    public void LockChk()
    {
        // The first dancer has no predecessor and is never locked.
        if (slotNum == 0)
        {
            return;
        }

        int prevLevel = GameManager.Instance.dancerLevelList[slotNum - 1];
        List<DancerInfo> prevDancerInfo = GameManager.Instance.dancerInfoDic[slotNum - 1];

        // A slot opens once the previous dancer's shown level reaches 20. Below that, the lock
        // label names the previous dancer.
        if (prevDancerInfo[prevLevel].level >= 20)
        {
            LockObj.SetActive(false);

            int level = GameManager.Instance.dancerLevelList[slotNum];
            List<DancerInfo> dancerInfo = GameManager.Instance.dancerInfoDic[slotNum];

            // Shown level 0 means not yet bought, so the unlock button offers the level 1 price.
            if (dancerInfo[level].level == 0)
            {
                UnlockBtn.SetActive(true);

                UILabel label = UnlockBtn.transform.Find("LabelText").GetComponent<UILabel>();
                label.text = textData.Texts[26].text;

                label = UnlockBtn.transform.Find("Button").transform.Find("LabelPrice").GetComponent<UILabel>();
                label.text = dancerInfo[level + 1].price.ToString("n0");
            }
            else if (dancerInfo[level].level == 1)
            {
                // If the unlock button is still active at level 1, this is the first purchase
                // since it was shown, so the new dancer popup opens once. This check must come
                // before the button is hidden below.
                if (UnlockBtn.activeSelf)
                {
                    Debug.Log("★ 새로운 댄서 등장");
                    GameManager.Instance.dancerBuyPopManager.slotNum = slotNum;
                    GameManager.Instance.dancerBuyPopManager.ViewInfo();
                }

                UnlockBtn.SetActive(false);
            }
            else
            {
                UnlockBtn.SetActive(false);
            }
        }
        else
        {
            LockObj.SetActive(true);

            UILabel label = LockObj.transform.Find("LabelText").GetComponent<UILabel>();
            label.text = prevDancerInfo[0].name + " " + textData.Texts[25].text;
        }
    }
}
