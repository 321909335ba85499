/*
 * Pays and shows the level-up reward each time the popup is enabled. It stops the anti-cheat
 * checker's coroutines, plays a sound if sound is on, and replays the scale tween. It then credits
 * touchPrice × 1000 plus dancePrice × 20 from the top UI and restarts the anti-cheat coroutine.
 */
using UnityEngine;

public class LevelUpPop : MonoBehaviour
{
    TextData textData;

    public GameObject LevelUpPopObj;

    public UILabel LabelTitle;
    public UILabel LabelExplanation;
    public UILabel LabelMoney;
    public UILabel ButtonOKLabel;

    public decimal getMoney;

    void OnEnable()
    {
        // Money is changed while the checker's coroutines are stopped; AntiCheatChkCoru is
        // restarted by name only after the credit and the display refresh.
        GameManager.Instance.antiCheatChk.StopAllCoroutines();

        if( GameManager.Instance.gameInfo.soundFlag )
            gameObject.GetComponent<AudioSource>().Play();

        TweenScale TS = LevelUpPopObj.GetComponent<TweenScale>();
        TS.ResetToBeginning();
        TS.enabled = true;

        if( textData == null )
        {
            textData = GameManager.Instance.textData;
        }

        LabelTitle.text = "LV." + GameManager.Instance.gameInfo.level;
        LabelExplanation.text = textData.Texts[111].text;
        
        // Example: a touchPrice of 5 and a dancePrice of 100 give 5000 + 2000 = 7000.
        decimal touchMoney = GameManager.Instance.topUi.touchPrice*1000;
        decimal danceMoney = GameManager.Instance.topUi.dancePrice*20;
        getMoney = touchMoney + danceMoney;

        // The reward is paid on every activation, so the popup must be enabled exactly once per
        // level-up.
        GameManager.Instance.gameInfo.money += getMoney;
        GameManager.Instance.resourceView.ViewInfo();
        GameManager.Instance.resourceView.MoneyIconTweenEff();
        GameManager.Instance.resourceView.MoneyTweenEff();

        LabelMoney.text = "+" + getMoney.ToString("n0");
        
        ButtonOKLabel.text = textData.Texts[60].text;

        GameManager.Instance.antiCheatChk.StartCoroutine("AntiCheatChkCoru");
    }


}
