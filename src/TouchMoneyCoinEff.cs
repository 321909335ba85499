/*
 * Each time it is enabled, plays an optional sound and restarts its tweens, moving the coin from
 * its spawn point to a fixed target. DisableObj credits the tap price, updates the gauge and
 * experience, triggers a label and deactivates the coin.
 */
using UnityEngine;

public class TouchMoneyCoinEff : MonoBehaviour {

	public TweenPosition TP;
	public TweenColor TC;
	public TweenScale TS;

	void OnEnable()
	{
		if(GameManager.Instance.gameInfo.soundFlag == true)
			gameObject.GetComponent<AudioSource>().Play();

		TP.from = gameObject.transform.localPosition;
		TP.to = new Vector3(-98, 598, 0);
		TP.ResetToBeginning();
		TP.enabled = true;
		
		TC.ResetToBeginning();
		TC.enabled = true;

		TS.ResetToBeginning();
		TS.enabled = true;
	}

	public void DisableObj()
	{
		string priceText = GameManager.Instance.topUi.touchPrice.ToString("n0");
		// The round trip through "n0" credits a whole number: a touchPrice of 220.4 is added as
		// 220.
		decimal price = decimal.Parse(priceText);
		GameManager.Instance.gameInfo.money += price;
		GameManager.Instance.resourceView.ViewInfo();
		GameManager.Instance.resourceView.MoneyTweenEff();
		GameManager.Instance.resourceView.MoneyIconTweenEff();
		//쌓임
		GameManager.Instance.touchMoneyPiver.CalPiverGauge(1);
		//경험치 오르게
		GameManager.Instance.exp.ExpUp(1);
		//돈올라가는 라벨 효과
		GameManager.Instance.touchMoneyAction.GetMoneyLabelEff(0);
		gameObject.SetActive(false);
	}
}
