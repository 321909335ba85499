/*
 * Fills the sale confirmation popup for investment slot slotNum whenever it is enabled. It replays
 * the popup's scale tween, shows the asset icon and title, and states the result of selling as
 * currentPrice minus firstPrice. A zero, positive or negative difference selects white, green with
 * a "+" prefix, or red text, along with matching entries for the explanation and the OK button.
 * slotNum must be set before activation.
 */
using UnityEngine;

public class InvestSellPop : MonoBehaviour
{
    TextData textData;

    public UILabel LabelTitle;
    public UILabel LabelExplanation;
    public UILabel ButtonOKLabel;
    public UISprite SpriteIcon;

    public GameObject InvestSellPopObj;
    public int slotNum;

    void OnEnable()
    {
        textData = GameManager.Instance.textData;
        
        InvestSellPopObj.GetComponent<TweenScale>().ResetToBeginning();
        InvestSellPopObj.GetComponent<TweenScale>().enabled = true;

        ViewInfo();
    }

    public void ViewInfo()
    {
        InvestInfo info = GameManager.Instance.investInfoList[slotNum];

        SpriteIcon.spriteName = "InvestBuyIcon" + (slotNum + 1);
        LabelTitle.text = info.name + " " + textData.Texts[73].text;

        // Example: bought at 1000 and now worth 1200 gives +200 in green; now worth 900 gives -100
        // in red, with the minus sign coming from the number format.
        decimal result = info.currentPrice - info.firstPrice;

        Debug.Log(info.currentPrice + "   " + info.firstPrice);

        if( result == 0 )
        {
            LabelExplanation.text = textData.Texts[74].text;
            LabelExplanation.color = Color.white;
            ButtonOKLabel.text = textData.Texts[77].text;
        }
        
        else if( result > 0 )
        {
            LabelExplanation.text = "+" + result.ToString("n0") + " " + textData.Texts[76].text;
            LabelExplanation.color = Color.green;
            ButtonOKLabel.text = textData.Texts[79].text;
        }

        else if( result < 0 )
        {
            LabelExplanation.text = result.ToString("n0") + " " + textData.Texts[75].text;
            LabelExplanation.color = Color.red;
            ButtonOKLabel.text = textData.Texts[78].text;
        }
        
    }
}
