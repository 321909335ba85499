/*
 * Fills the purchase-complete popup for the product index in slotNum. Index 0 shows the no_ad icon
 * and its own texts, while indices 1 to 5 share one title and text and differ only in the appended
 * amount. ViewInfo must run after slotNum is set, and it reads GameManager's text table on each
 * call.
 */
using UnityEngine;

public class InAppCompletePop : MonoBehaviour 
{
	TextData textData;

	public UISprite SpriteIcon;
	public UILabel LabelTitle;
	public UILabel LabelExplanation;
	public UILabel ButtonOKLabel;

	public int slotNum;

	public void ViewInfo()
	{
		textData = GameManager.Instance.textData;

		// Any slotNum outside 0 to 5 leaves every label and the icon unchanged.
		switch (slotNum) 
		{
		case 0:
			SpriteIcon.spriteName = "no_ad";
			LabelTitle.text = textData.Texts [162].text;
			LabelExplanation.text = textData.Texts [163].text;
			ButtonOKLabel.text = textData.Texts [79].text;

			break;
		case 1: 
			// The icon name is offset by one from the slot, so slot 1 uses SupplyCashIcon0 and
			// slot 5 uses SupplyCashIcon4.
			SpriteIcon.spriteName = "SupplyCashIcon" + (slotNum - 1);
			LabelTitle.text = textData.Texts [97].text;
			LabelExplanation.text = textData.Texts [81].text + " +20";
			ButtonOKLabel.text = textData.Texts [79].text;
			break;
		case 2: 
			SpriteIcon.spriteName = "SupplyCashIcon" + (slotNum - 1);
			LabelTitle.text = textData.Texts [97].text;
			LabelExplanation.text = textData.Texts [81].text + " +50";
			ButtonOKLabel.text = textData.Texts [79].text;
			break;
		case 3: 
			SpriteIcon.spriteName = "SupplyCashIcon" + (slotNum - 1);
			LabelTitle.text = textData.Texts [97].text;
			LabelExplanation.text = textData.Texts [81].text + " +150";
			ButtonOKLabel.text = textData.Texts [79].text;
			break;
		case 4: 
			SpriteIcon.spriteName = "SupplyCashIcon" + (slotNum - 1);
			LabelTitle.text = textData.Texts [97].text;
			LabelExplanation.text = textData.Texts [81].text + " +300";
			ButtonOKLabel.text = textData.Texts [79].text;
			break;
		case 5: 
			SpriteIcon.spriteName = "SupplyCashIcon" + (slotNum - 1);
			LabelTitle.text = textData.Texts [97].text;
			LabelExplanation.text = textData.Texts [81].text + " +2000";
			ButtonOKLabel.text = textData.Texts [79].text;
			break;
		}
	}
}
