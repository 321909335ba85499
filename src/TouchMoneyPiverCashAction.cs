/*
 * Animates a coin pop-up toward a fixed screen point each time it is enabled, hidden while build
 * or invest mode is on. `GiveDancePrice` then adds the dance price to money and experience and
 * deactivates the object, which returns it to the effect pool.
 */
using UnityEngine;
using System;

public class TouchMoneyPiverCashAction : MonoBehaviour {

	private TweenPosition TP;
	private TweenScale TS;
	private TweenColor TC;

	void OnEnable()
	{
		if(GameManager.Instance.gameInfo.soundFlag)
		{
			gameObject.GetComponent<AudioSource>().Play();
		}

		// Tween components are looked up once and reused across later enables.
		if(TP==null)
		{
			TP = gameObject.GetComponent<TweenPosition>();
		}
		if(TS==null)
		{
			TS = gameObject.GetComponent<TweenScale>();
		}
		if(TC==null)
		{
			TC = gameObject.GetComponent<TweenColor>();
		}

		bool buildMode = GameManager.Instance.buildingManager.buildMode;
		bool investMode = GameManager.Instance.investManager.investMode;

		UISprite sprite = gameObject.GetComponent<UISprite>();
		
		if(buildMode || investMode)
		{		
			sprite.enabled = false;
		}
		else
		{		
			sprite.enabled = true;
		}

		TP.from = transform.localPosition;
		// Subtracting the parent's local position makes the pop-up end at the same spot whatever
		// the parent's offset.
		TP.to = new Vector3(-96, 592, 0) - gameObject.transform.parent.localPosition ;
		TP.ResetToBeginning();
		TP.enabled = true;
		
		TS.ResetToBeginning();
		TS.enabled = true;
		
		TC.ResetToBeginning();
		TC.enabled = true;
	}
	
	public void GiveDancePrice()
	{
		string priceText = GameManager.Instance.topUi.dancePrice.ToString("n0");

		// Formatting with "n0" and parsing back rounds the price to a whole number, for example
		// 1234.6 becomes "1,235" and then 1235.
		decimal price = Decimal.Parse(priceText);

		GameManager.Instance.gameInfo.money += price;
		GameManager.Instance.resourceView.ViewInfo();
		GameManager.Instance.resourceView.MoneyIconTweenEff();
		GameManager.Instance.resourceView.MoneyTweenEff();
		GameManager.Instance.exp.ExpUp(1);

		GameManager.Instance.touchMoneyAction.GetMoneyLabelEff(1);
		
		// Deactivating frees this object for reuse by the pool in `TouchMoneyPiver`.
		gameObject.SetActive(false);
	}
}
