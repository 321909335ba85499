/*
 * Shows the fever banner for the chosen dancer: icon, name, explanation text and scale tweens.
 * Five seconds later it starts colour tweens on every part. `TouchMoneyPiver` calls `PiverEffText`
 * each time a bonus begins and hides the object when the bonus ends.
 */
using UnityEngine;
using System.Collections.Generic;

public class TouchMoneyPiverEff : MonoBehaviour {

	private TextData textData;

	public UILabel LabelText;
	public UISprite SpriteFace;
	public UISprite SpriteBack;
	public UILabel LabelDanceName;
	public UILabel LabelSerif;

	// Use this for initialization
	void Start () {
		textData = GameManager.Instance.textData;
		LabelText.text = textData.Texts[28].text;
	}

	public void PiverEffText(int danceNum)
	{
		if(GameManager.Instance.gameInfo.soundFlag)
		{
			gameObject.GetComponent<AudioSource>().Play();
		}

		// Colours are reset on every call because `SetTweenColor` changes them during the previous
		// showing.
		SpriteBack.color = new Color32(23, 23, 23, 240);

		SpriteFace.color = Color.white;
		// The sprite name is one-based, so dancer index 2 uses "3Icon".
		SpriteFace.spriteName = (danceNum+1).ToString()+"Icon";

		gameObject.GetComponent<TweenScale>().ResetToBeginning();
		gameObject.GetComponent<TweenScale>().enabled = true;

		SpriteFace.GetComponent<TweenScale>().ResetToBeginning();
		SpriteFace.GetComponent<TweenScale>().enabled = true;

		LabelDanceName.color = new Color32(255, 216, 0, 255);

		LabelDanceName.GetComponent<TweenScale>().ResetToBeginning();
		LabelDanceName.GetComponent<TweenScale>().enabled = true;

		LabelSerif.color = Color.white;
		LabelSerif.GetComponent<TweenScale>().ResetToBeginning();
		LabelSerif.GetComponent<TweenScale>().enabled = true;


		List<DancerInfo> dancerInfoList = GameManager.Instance.dancerInfoDic[danceNum];

		// The name and text come from entry 0 of that dancer's info list, not from the current
		// level's entry.
		LabelDanceName.text = dancerInfoList[0].name;
		LabelSerif.text = dancerInfoList[0].explanation;
		
		// The fade starts five seconds after the banner appears, whatever the bonus length.
		Invoke("SetTweenColor",5);
	}

	void SetTweenColor()
	{
		TweenColor tc = LabelText.GetComponent<TweenColor>();
		tc.ResetToBeginning();
		tc.enabled = true;

		tc = SpriteBack.GetComponent<TweenColor>();
		tc.ResetToBeginning();
		tc.enabled = true;

		tc = SpriteFace.GetComponent<TweenColor>();
		tc.ResetToBeginning();
		tc.enabled = true;

		tc = LabelDanceName.GetComponent<TweenColor>();
		tc.ResetToBeginning();
		tc.enabled = true;

		tc = LabelSerif.GetComponent<TweenColor>();
		tc.ResetToBeginning();
		tc.enabled = true;
	}
}
