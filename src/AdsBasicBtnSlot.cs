/*
 * Drives one button in the basic supply store. When enabled it fills its labels from the shared
 * text table, each frame it recolors itself to show whether it can be used, and it passes clicks
 * to the ads manager. Slot 0 is the rewarded-ad button and is usable only when no ad is playing
 * and the cooldown has reached zero. Every other slot is usable when the player holds at least
 * needRuby rubies.
 */
using UnityEngine;

public class AdsBasicBtnSlot : MonoBehaviour
{
    private TextData textData;

    /// <summary>
    /// Index assigned by AdsManager.Awake from the slot's order among tagged grid children; it
    /// picks both the labels shown here and the action CallSupplyBtn performs.
    /// </summary>
    public int slotNum;

    /// <summary>
    /// Ruby cost for slots 1 and up, shown as a negative price and compared with the player's ruby
    /// count; slot 0 ignores it.
    /// </summary>
    public int needRuby;

    public UILabel LabelLevel_Name;
    public UILabel LabelValue;
    public UILabel LabelPrice;

    public UISprite SpriteBack;
    public UISprite btnBackground;

    public UISprite btnBackgroundBack;

    // Use this for initialization
    void OnEnable()
    {
        // The text table is fetched on every enable, so GameManager must hold it before the slot
        // first becomes active.
        textData = GameManager.Instance.textData;
        ViewInfo();
    }

    // Update is called once per frame
    void Update()
    {
        // Only colors change here; CallSupplyBtn repeats the same checks before acting, so a
        // greyed button's click does nothing.
        if (slotNum == 0)
        {
            if (GameManager.Instance.adsManager.adsPlayFlag || GameManager.Instance.adsManager.waitTime > 0)
            {
                SpriteBack.color = Color.gray;
                btnBackground.color = Color.gray;
                btnBackgroundBack.color = new Color32(77, 77, 77, 255);
            }
            else
            {
                SpriteBack.color = new Color32(0, 104, 255, 255);
                btnBackground.color = new Color32(255, 98, 98, 255);
                btnBackgroundBack.color = new Color32(141, 74, 74, 255);
            }
           
        }
        else
        {
            int ruby = GameManager.Instance.gameInfo.ruby;

            if (ruby < needRuby)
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
    }

    public void ViewInfo()
    {
        switch (slotNum)
        {
            // Slot 0 never sets LabelPrice here; AdsManager.AdsTimeChkCoru rewrites it every
            // second with the countdown or the ready text.
            case 0: //광고
                LabelLevel_Name.text = textData.Texts[83].text;
                LabelValue.text = textData.Texts[81].text + " +1";
                break;
            case 1: //Family Budget
                LabelLevel_Name.text = textData.Texts[84].text;
                // The amount is computed when the label is built, so it reflects topUi prices at
                // enable time and is not refreshed while the slot stays open.
                LabelValue.text = textData.Texts[91].text + " +" + GameManager.Instance.adsManager.Cal_AdsMoney(1).ToString("n0");

                LabelPrice.text = "-" + needRuby;
                break;
            case 2: // Dance Training
                LabelLevel_Name.text = textData.Texts[85].text;
                LabelValue.text = textData.Texts[92].text;
                LabelPrice.text = "-" + needRuby;
                break;
            case 3:
                LabelLevel_Name.text = textData.Texts[86].text;
                LabelValue.text = textData.Texts[93].text;
                LabelPrice.text = "-" + needRuby;
                break;
			case 4: //Family Budget
				LabelLevel_Name.text = textData.Texts[87].text;
                // Uses formula 2 of Cal_AdsMoney, the same amount CallSupplyBtn grants for slot 4.
                LabelValue.text = textData.Texts[91].text + " +" + GameManager.Instance.adsManager.Cal_AdsMoney(2).ToString("n0");
				LabelPrice.text = "-" + needRuby;
				break;



        }
    }

    public void BtnClick()
    {
        GameManager.Instance.adsManager.CallSupplyBtn(slotNum);
    }
}
