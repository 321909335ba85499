/*
 * Fills the reinforce success popup with fixed texts on each activation. slotNum is assigned by
 * the reinforce popup but not read here.
 */
using System.Collections.Generic;
using UnityEngine;

public class ReinforceUpgradeSuccessPop : MonoBehaviour
{
    private TextData textData;

    public int slotNum;

    public UILabel LabelTitle;
    public UILabel LabelInfoValue;
    public UILabel ButtonReinforceLabel;

    private void OnEnable()
    {
        if (textData == null)
        {
            textData = GameManager.Instance.textData;
        }

        LabelTitle.text = textData.Texts[43].text;
        LabelInfoValue.text = textData.Texts[54].text;
        ButtonReinforceLabel.text = textData.Texts[44].text;
    }
}
