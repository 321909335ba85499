/*
 * Shows one floating +amount label: 0 selects the tap price and any other number selects the dance
 * price, each in its own colour fading to transparent.
 */
using UnityEngine;

public class TouchMoneyCoinLabelEffOff : MonoBehaviour {

	public UILabel LabelText;
	public TweenColor TC;
	public TweenPosition TP;

	float closeTime;

	public void EnableEff(int num)
	{
		if(num == 0)
		{
			LabelText.text = "+" +GameManager.Instance.topUi.touchPrice.ToString("n0");
			TC.from = new Color32(255, 174, 0, 255);
			TC.to = new Color32(255, 174, 0, 0);
		}else
		{
			LabelText.text = "+" +GameManager.Instance.topUi.dancePrice.ToString("n0");
			TC.from = new Color32(69, 139, 52, 255);
			TC.to = new Color32(69, 139, 52, 0);
		}

		TC.ResetToBeginning();
		TC.enabled = true;

		TP.ResetToBeginning();
		TP.enabled = true;

		// Hides the label once the colour tween's delay plus its duration has elapsed.
		closeTime = TC.duration + TC.delay;
		Invoke("DisableObj",closeTime);
	}

	public void DisableObj()
	{
		gameObject.SetActive(false);
	}
}
