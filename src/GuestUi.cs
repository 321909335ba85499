/*
 * Shows the smile and cash sprites above this object: on enable it raises the object 200 units,
 * plays the smile tween outside build mode, and starts a loop that activates the cash sprite every
 * three to five seconds. In build or invest mode the sprites keep their active state but have
 * their UISprite renderer disabled, so they only become invisible. DiableObj polls every frame and
 * deactivates the whole object once the cash sprite is inactive.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;


public class GuestUi : MonoBehaviour
{
	public GameObject SpriteSmaile;
	public GameObject SpriteCash;


	public int slotNum;
	public Vector3 pos = new Vector3();

	bool buildMode;

	void OnEnable()
	{
		if (GameManager.Instance.buildingManager.buildMode) 
		{
			SpriteSmaile.GetComponent<UISprite>().enabled = false;
			SpriteCash.GetComponent<UISprite>().enabled = false;

		} else {
			SpriteSmaile.GetComponent<UISprite>().enabled = true;
			SpriteCash.GetComponent<UISprite>().enabled = true;
		}
		// The offset is added to the current local position, so an object enabled at y 50 ends at
		// y 250, and z is reset to 0.
		pos = this.transform.localPosition;
		pos.y += 200;
		pos.z = 0;
		this.transform.localPosition = pos;

		if (GameManager.Instance.buildingManager.buildMode == false) {
			SmaileTweenEff ();
		}

		StartCoroutine ("DancePriceGiveCoru");
	}

	public void SmaileTweenEff()
	{		
		TweenPosition tweenPosition = SpriteSmaile.GetComponent<TweenPosition>();		
		tweenPosition.from = Vector3.zero;
		tweenPosition.to = new Vector3(0,20,0);
		tweenPosition.ResetToBeginning ();
		tweenPosition.enabled = true;

		TweenColor tweenColor = SpriteSmaile.GetComponent<TweenColor>(); 
		tweenColor.ResetToBeginning ();
		tweenColor.enabled = true;

		TweenScale tweenScale = SpriteSmaile.GetComponent<TweenScale>(); 
		tweenScale.ResetToBeginning ();
		tweenScale.enabled = true;
	}

	public IEnumerator DancePriceGiveCoru()
	{
		float currentTimer = 0f;		
		// currentTimer counts whole seconds while timer is a float in 3 to 5, so a timer of 3.4
		// fires after the fourth one-second tick.
		float timer = UnityEngine.Random.Range (3f, 5f);


		while (true) 
		{
			yield return new WaitForSeconds (1f);
			currentTimer++;

			if (currentTimer >= timer) 
			{
				currentTimer = 0f;
				timer = UnityEngine.Random.Range(3f, 5f);

				{					
					DancePriceGive();
				}
			}
		}
	}

	public void DancePriceGive()
	{
		// An already active cash sprite is left as is and its visibility is not rechecked.
		if (SpriteCash.activeSelf) 
		{			
			return;
		}

		bool buildChk = GameManager.Instance.buildingManager.buildMode;
		bool investChk = GameManager.Instance.investManager.investMode;
		if (buildChk || investChk) {
			SpriteCash.GetComponent<UISprite> ().enabled = false;
		} else 
		{
			SpriteCash.GetComponent<UISprite> ().enabled = true;
		}
		SpriteCash.SetActive (true);
	}

	public IEnumerator DiableObj()
	{
		while (true) 
		{
			yield return null;

			if (SpriteCash.activeSelf == false) {
				this.gameObject.SetActive (false);
				StopCoroutine ("DiableObj");
			}
		}
	}
}
