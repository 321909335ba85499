/*
 * Renders and operates one investment slot; slotNum, set by InvestPop.Awake, indexes
 * GameManager.investInfoList. An asset with a currentPrice of 0 is unheld and shows a prompt with
 * firstPrice as its cost. A held asset shows its purchase and current value, colour-coded by gain
 * or loss, plus a waiting circle. BuyBtn toggles between the two states, moves money and refreshes
 * the resource view, the popup's colours and the invest manager's objects.
 */
using UnityEngine;

public class InvestBtnSlot : MonoBehaviour
{
    TextData textData;

    public UILabel LabelLevel_Name;
    public UILabel LabelValue;
    public UILabel LabelPrice;

    public UISprite SpriteIcon;//임시
    public UISprite Background;
    public UISprite BackgroundBack;

    public GameObject WaitingCicle;
    public UISprite WaitingCicleSprite;
    public UILabel WaitingCicleLabelValue;

    public int slotNum;

    private void Start()
    {
        textData = GameManager.Instance.textData;
        // Icon names count from 1, so slot 0 uses InvestBuyIcon1.
        SpriteIcon.spriteName = "InvestBuyIcon" + (slotNum + 1);

        ViewInfo();
    }

    void OnEnable()
    {
        ChkFillAmount();
    }

    public void ViewInfo()
    {
        // Fetches the text table if Start has not set it yet.
        if( textData == null )
        {
            textData = GameManager.Instance.textData;
        }

        InvestInfo info = GameManager.Instance.investInfoList[slotNum];
        LabelLevel_Name.text = info.name;

        if( info.currentPrice == 0 )
        {
            if( WaitingCicle.activeSelf )
            {
                WaitingCicle.SetActive(false);
            }
            
            //해당 자산의 시세 안내 문구
            LabelValue.text = textData.Texts[72].text;


            LabelPrice.text = info.firstPrice.ToString("n0");
        }

        else
        {
            //투자 승인 대기중임을 표기(UI)
            if( !WaitingCicle.activeSelf )
            {
                WaitingCicle.SetActive(true);
            }


            // The current-value line is green above the purchase price, white when equal and red
            // below; the [rrggbb]...[-] pairs are NGUI label colour markup.
            if( info.currentPrice > info.firstPrice )
            {
                LabelValue.text = textData.Texts[70].text + " : "+info.firstPrice.ToString("n0") + "\n" 
                                  + "[66cc66]" + textData.Texts[71].text + " : "+info.currentPrice.ToString("n0") + "[-]" ;
            } else if( info.currentPrice == info.firstPrice  )
            {
                LabelValue.text = textData.Texts[70].text + " : "+info.firstPrice.ToString("n0") + "\n" 
                                  + "[ffffff]" + textData.Texts[71].text + " : "+info.currentPrice.ToString("n0") + "[-]" ;
            } else if( info.currentPrice < info.firstPrice  )
            {
                LabelValue.text = textData.Texts[70].text + " : "+info.firstPrice.ToString("n0") + "\n"
                                  + "[ff0033]" + textData.Texts[71].text + " : "+info.currentPrice.ToString("n0") + "[-]" ;
            }

            LabelPrice.text = textData.Texts[69].text;
        }
    }

    public void BuyChk()
    {

        InvestInfo info = GameManager.Instance.investInfoList[slotNum];
        // Held assets get the neutral white and gray look whatever the player's money.
        if( info.currentPrice > 0 )
        {
            Background.color = Color.white;
            BackgroundBack.color = Color.gray;

            return;
        }

        decimal money = GameManager.Instance.gameInfo.money;
        // An unheld asset shows gray when unaffordable and orange when affordable.
        if( money < info.firstPrice )
        {
            Background.color = Color.gray;
            BackgroundBack.color = new Color32(69,69,69,255);
        }
        else
        {
            Background.color = new Color32(255,185,0,255);
            BackgroundBack.color = new Color32(120,87,0,255);
        }
    }

    public void BuyBtn()
    {
        Debug.Log("구매 시도" );

        InvestInfo info = GameManager.Instance.investInfoList[slotNum];
        
        //구매
        if( info.currentPrice == 0 )
        {
            decimal money = GameManager.Instance.gameInfo.money;
            if( money < info.firstPrice )
            {
                return;
            }

            // Buying deducts firstPrice, records it as currentPrice and sets the wait to maxTime.
            // Example: with 1500 money and a firstPrice of 1000, 500 remains and the asset is held
            // at 1000.
            GameManager.Instance.gameInfo.money -= info.firstPrice;
            GameManager.Instance.resourceView.ViewInfo();
            GameManager.Instance.resourceView.MoneyIconTweenEff();
            GameManager.Instance.resourceView.MoneyTweenEff();

            GameManager.Instance.investInfoList[slotNum].currentPrice = info.firstPrice;
            GameManager.Instance.investInfoList[slotNum].waitTime = info.maxTime;

            ViewInfo();
            GameManager.Instance.investPop.BuyChk();
            GameManager.Instance.investManager.InvestObjLoad();
        }

        //판매
        else
        {
            //매각 팝업을 팝업한다
            GameManager.Instance.investManager.ActiveInvestPop(slotNum);
            
            // Selling credits currentPrice and makes it the new firstPrice, so a rebuy costs what
            // the asset sold for, and a currentPrice of 0 marks it unheld again. Example: bought
            // at 1000 and sold at 1200, money rises by 1200 and the rebuy price becomes 1200.
            GameManager.Instance.gameInfo.money += info.currentPrice ;

            GameManager.Instance.resourceView.ViewInfo();
            GameManager.Instance.resourceView.MoneyIconTweenEff();
            GameManager.Instance.resourceView.MoneyTweenEff();

            GameManager.Instance.investInfoList[slotNum].firstPrice = GameManager.Instance.investInfoList[slotNum].currentPrice;
            GameManager.Instance.investInfoList[slotNum].currentPrice = 0;

            ViewInfo();
            GameManager.Instance.investPop.BuyChk();
            GameManager.Instance.investManager.InvestObjLoad();
        }
    }

    public void ChkFillAmount()
    {
        InvestInfo info = GameManager.Instance.investInfoList[slotNum];

        // The circle fill is waitTime as a fraction of maxTime, and the label shows the same ratio
        // as a rounded percentage.
        WaitingCicleSprite.fillAmount = info.waitTime/info.maxTime;
        float percent = (info.waitTime/info.maxTime) * 100;
        WaitingCicleLabelValue.text = percent.ToString("n0") + "%";
    }
}
