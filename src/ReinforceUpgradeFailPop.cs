/*
 * Fills the reinforce failure popup each time it is shown. slotNum must be set before activation,
 * because OnEnable reads it.
 */
using System.Collections.Generic;
using UnityEngine;

public class ReinforceUpgradeFailPop : MonoBehaviour
{
    private TextData textData;

    public int slotNum;

    public UILabel LabelTitle;
    public UILabel LabelExplanation;
    public UILabel LabelMoney;
    public UILabel ButtonReinforceLabel;

    private void OnEnable()
    {
        if (textData == null)
        {
            textData = GameManager.Instance.textData;
        }

        int level = GameManager.Instance.reinforceLevelList[slotNum];
        List<ReinforceInfo> reinforceInfo = GameManager.Instance.reinforceInfoDic[slotNum];

        LabelTitle.text = textData.Texts[45].text;
        LabelExplanation.text = textData.Texts[46].text;
        // A failed attempt leaves the level unchanged, so the next entry's price here is the
        // amount just deducted, shown as a negative.
        LabelMoney.text = "-" + reinforceInfo[level + 1].price.ToString("n0");
        ButtonReinforceLabel.text = textData.Texts[44].text;
    }
}
