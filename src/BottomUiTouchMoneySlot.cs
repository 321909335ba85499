/*
 * Shows and buys levels of the touch money upgrade, reading all of its data from GameManager's
 * TouchMoneyInfoList and TouchMoneyInfoLevel. ViewInfo fills the labels, and BuyChk tints the slot
 * by whether the next level is affordable. BuyBtn spends money, raises the level, plays tweens,
 * and then refreshes this slot, every training slot's tint and the top bar's totals.
 */
using UnityEngine;

public class BottomUiTouchMoneySlot : MonoBehaviour
{
    private TextData textData;

    public UISprite SpriteIcon;
    public UILabel LabelLevel_Name;
    public UILabel LabelValue;
    public UILabel LabelPrice;

    public UISprite SpriteBack;
    public UISprite btnBackground;
    public UISprite btnBackgroundBack;

    public GameObject Button;

    void Start()
    {
        textData = GameManager.Instance.textData;
        ViewInfo();
    }

    public void ViewInfo()
    {
        // Entry 0 supplies the name and explanation. The entry at the current level supplies the
        // value and the shown level. The next entry's price is the cost of buying it, and the
        // level is used directly as a list index.
        int level = GameManager.Instance.TouchMoneyInfoLevel;

        string name = GameManager.Instance.TouchMoneyInfoList[0].name;
        string explanation = GameManager.Instance.TouchMoneyInfoList[0].explanation;
        decimal value = GameManager.Instance.TouchMoneyInfoList[level].value;
        int shownLevel = GameManager.Instance.TouchMoneyInfoList[level].level;

        LabelLevel_Name.text = "LV." + shownLevel + " " + name;
        LabelValue.text = explanation + "\n+" + value.ToString("n0");

        // The last index is the top level. With five entries (levels 0 to 4), level 4 shows MAX
        // because there is no entry 5 to price.
        if (level >= GameManager.Instance.TouchMoneyInfoList.Count - 1)         // MAX가 되면 가격 숨김 표시
        {
            LabelPrice.text = "MAX";
        }
        else
        {
            decimal price = GameManager.Instance.TouchMoneyInfoList[level + 1].price;
            LabelPrice.text = price.ToString("n0");
        }
    }

    public void BuyChk()
    {
        // Gray means maxed out or unaffordable, and blue and gold mean the next level can be
        // bought now. TraningPop calls this on a timer and after each purchase.
        int level = GameManager.Instance.TouchMoneyInfoLevel;

        if (level >= GameManager.Instance.TouchMoneyInfoList.Count - 1)          // MAX가 되면 아이템 구매가 되지 않도록
        {
            SpriteBack.color = Color.gray;
            btnBackground.color = Color.gray;
            btnBackgroundBack.color = new Color32(77, 77, 77, 255);
            return;
        }

        decimal price = GameManager.Instance.TouchMoneyInfoList[level + 1].price;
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
        int level = GameManager.Instance.TouchMoneyInfoLevel;

        if (level >= GameManager.Instance.TouchMoneyInfoList.Count - 1)       // MAX가 되면 아이템 구매가 되지 않도록
        {
            return;
        }

        decimal price = GameManager.Instance.TouchMoneyInfoList[level + 1].price;
        decimal currentMoney = GameManager.Instance.gameInfo.money;

        if (currentMoney < price)
        {
            return;
        }

        // Money is spent before the level rises, and the resource view is redrawn so the shown
        // balance matches.
        GameManager.Instance.gameInfo.money -= price;
        GameManager.Instance.resourceView.ViewInfo();

        GameManager.Instance.TouchMoneyInfoLevel++;

        {
            TweenColor tween = SpriteIcon.GetComponent<TweenColor>();               // 연출 : 아이콘
            tween.from = Color.yellow;
            tween.to = Color.white;
            // Rewinding before enabling replays each tween from the start on every purchase, even
            // if the previous one is still running.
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
        // Refreshes every slot's tint after spending, since the lower balance can make other
        // upgrades unaffordable.
        GameManager.Instance.traningPop.BuyChk();

        GameManager.Instance.topUi.CalTouchPriceMore();
        GameManager.Instance.topUi.ViewTraningValue();
    }
}
