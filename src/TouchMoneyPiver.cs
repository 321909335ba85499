/*
 * Runs a fever mode: touches fill a gauge, and when it is full a timed bonus starts. During the
 * bonus the touch price is doubled, all dancers play one shared dance, the light, the guest
 * particles and the pop-ups are switched on, and the gauge drains each second. `CalPiverGauge`
 * feeds the gauge, and `PiverAction` runs the whole bonus and then undoes it. `piverFlag` and the
 * public `num` field are shared state. `num` must be set by `ActionSameDance` before
 * `ActionPiverEff` reads it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class TouchMoneyPiver : MonoBehaviour {

	private TextData textData;
	public GameObject PiverPriceEff;
	public UISprite SpriteGauge;
	public UILabel LabelPer;
	public GameObject PiverTimeEff;
	public GameObject ParticleEff;
	public GameObject PiverBonus;
	public UILabel LabelBouusText;
	public UILabel LabelBouusExplanation;

	/// <summary>
	/// Pool of pop-up effects shown over guests during the bonus. A member counts as free while it
	/// is inactive.
	/// </summary>
	public List<GameObject> PiverPriceEffList = new List<GameObject>();

	void Awake()
	{		
		// `GetComponentsInChildren` with true also returns inactive objects, and index 0 is the
		// root itself. Skipping it leaves only the descendants in the pool.
		Transform[] children = PiverPriceEff.GetComponentsInChildren<Transform>(true);
		for(int i=0; i<children.Length; i++)
		{
			if(i==0)
			{
				continue;
			}
			PiverPriceEffList.Add(children[i].gameObject);
		}
	}

	// Use this for initialization
	IEnumerator Start () {
		textData = GameManager.Instance.textData;		
		GameManager.Instance.touchMoneyPiver = this;	
		
		PiverBonus.SetActive(false);
		LabelBouusText.text = textData.Texts[153].text;
		LabelBouusExplanation.text = textData.Texts[152].text;
		// Game info and reinforce tables are read by `ViewInfo`, so the first refresh waits for
		// the network load to finish.
		while(GameManager.Instance.NetworkLoadCompleteChk==false)
		{
			yield return null;
		}
		ViewInfo();
	}

	public bool piverFlag;
	public void ViewInfo()
	{	
		float piverPer = GameManager.Instance.gameInfo.piverPer;

		int level = GameManager.Instance.reinforceLevelList[4];
		List<ReinforceInfo> reinforceInfoList = GameManager.Instance.reinforceInfoDic[4];
		// The gauge maximum comes from reinforce table 4, at the player's current level in that
		// table.
		float piverPerMax = reinforceInfoList[level].value;

		// Example: `piverPer` 30 and maximum 120 give a fill of 0.25, and the label reads "25%".
		float fill = piverPer/piverPerMax;
		SpriteGauge.fillAmount = fill;

		// While the bonus runs, the label shows a fixed text instead of a percentage.
		if (piverFlag == false) 
		{
			LabelPer.text = (fill*100).ToString("n0")+"%";
		} 
		else 
		{
			LabelPer.text = textData.Texts[28].text;
		}
	}

	public void CalPiverGauge(int num)
	{		
		// Touches add nothing during the bonus, so the gauge can only drain.
		if(piverFlag)
		{			
			return;
		}
		GameManager.Instance.gameInfo.piverPer += num;
		
		float piverPer = GameManager.Instance.gameInfo.piverPer;
		
		int level = GameManager.Instance.reinforceLevelList[4];
		List<ReinforceInfo> reinforceInfoList = GameManager.Instance.reinforceInfoDic[4];
		float piverPerMax = reinforceInfoList[level].value;

		if(piverPer>=piverPerMax)
		{
			// The coroutine runs at once up to its first yield, so `piverFlag` is already true
			// when `ViewInfo` runs below.
			StartCoroutine("PiverAction");
		}

		ViewInfo();
	}
	
	/// <summary>
	/// Index of the dancer chosen by `ActionSameDance`, later used by `ActionPiverEff` for the icon
	/// and the texts.
	/// </summary>
	public int num;
	
	IEnumerator PiverAction()
	{	
		piverFlag = true;
		ActionSameDance();
		SpriteGauge.GetComponent<TweenColor>().ResetToBeginning();
		SpriteGauge.GetComponent<TweenColor>().enabled = true;
		ActionPiverEff();
		
		int level = GameManager.Instance.reinforceLevelList[4];
		List<ReinforceInfo> reinforceInfoList = GameManager.Instance.reinforceInfoDic[4];
		float piverPerMax = reinforceInfoList[level].value;
		
		level = GameManager.Instance.reinforceLevelList[3];
		reinforceInfoList = GameManager.Instance.reinforceInfoDic[3];
		// Bonus length in seconds comes from reinforce table 3.
		float feverSeconds = reinforceInfoList[level].value;
		
		// Drain per second. A maximum of 100 over 10 seconds drains 10 each second. A gauge that
		// overshot to 105 needs 11 ticks to reach zero or below.
		float minusVal = piverPerMax/feverSeconds;

		ActivePiverParticle();
		StartCoroutine("PiverGiveDancePriceCoru");
		GameManager.Instance.guestManager.StopCoroutine("SetGuestCoru");
		GameManager.Instance.guestManager.StartCoroutine("SetGuestCoru");

		PiverBonus.SetActive(true);

		// The original price is kept so it can be restored exactly after doubling.
		decimal oriPrice = GameManager.Instance.topUi.touchPrice;
		GameManager.Instance.topUi.touchPrice = GameManager.Instance.topUi.touchPrice*2;
		
		while(GameManager.Instance.gameInfo.piverPer>0)
		{
			yield return new WaitForSeconds(1);
			GameManager.Instance.gameInfo.piverPer -= minusVal;
			ViewInfo();
		}

		PiverBonus.SetActive(false);

		GameManager.Instance.topUi.touchPrice = oriPrice;

		DisablePiverParticle();
		StopCoroutine("PiverGiveDancePriceCoru");
		piverFlag = false;
		// Subtraction can leave a negative value, so the gauge is set to zero. The flag is cleared
		// first so that `ViewInfo` shows "0%".
		GameManager.Instance.gameInfo.piverPer = 0;
		ViewInfo();
		
		CloseSameDance();
		
		SpriteGauge.GetComponent<TweenColor>().enabled = false;
		SpriteGauge.color = SpriteGauge.GetComponent<TweenColor>().from;
		ClosePiverEff();
	}
	
	public void ActionSameDance()
	{
		num = 0;
		List<GameObject> dancers = GameManager.Instance.dancerManager.DancerCharacterList;

		for(int i=0; i<dancers.Count; i++)
		{
			int level = GameManager.Instance.dancerLevelList[i];
			List<DancerInfo> dancerInfoList = GameManager.Instance.dancerInfoDic[i];

			if(dancerInfoList[level].level==0)
			{
				continue;
			}
			num++;
		}
		Debug.Log("활성화된 댄서 갯수 "+num);

		// `Random.Range` with ints excludes the upper bound, so the index is in [0, count). The
		// count is of dancers whose info at their current level has a non-zero level.
		num = UnityEngine.Random.Range(0, num);
					
		dancers[num].GetComponent<DancerAction>().ActivePiverEff();

		string animName = dancers[num].GetComponent<DancerAction>().DanceName;
		Debug.Log("단체 춤 이름 "+animName);

		for(int i=0; i<dancers.Count; i++)
		{
			if(dancers[i].activeSelf==false)
			{
				continue;
			}
            
            // Blends over 1 second on layer 0, starting 1 second into the chosen dance state.
            dancers[i].GetComponent<DancerAction>().anim.CrossFadeInFixedTime(animName, 1, 0, 1);
		}
	}

	public void CloseSameDance()
	{
		List<GameObject> dancers = GameManager.Instance.dancerManager.DancerCharacterList;

		for(int i=0; i<dancers.Count; i++)
		{
			if(dancers[i].activeSelf==false)
			{
				continue;
			}
            
			string animName = dancers[i].GetComponent<DancerAction>().DanceName;
            dancers[i].GetComponent<DancerAction>().anim.CrossFadeInFixedTime(animName, 1, 0, 1);

			// Only the dancer picked in `ActionSameDance` had its effect switched on.
			if(dancers[i].GetComponent<DancerAction>().piverEff.activeSelf)
			{
				dancers[i].GetComponent<DancerAction>().DisablePiverEff();
			}
		}
	}

	public void ActionPiverEff()
	{
		PiverTimeEff.GetComponent<TouchMoneyPiverEff>().PiverEffText(num);
		PiverTimeEff.SetActive(true);
		ParticleEff.SetActive(true);

		// Started by name so that `LightEff_Off` can end it through `StopAllCoroutines`.
		gameObject.GetComponent<TouchMoneyPiverLightEff>().StartCoroutine("LightEff_On_Coru");
	}

	public void ClosePiverEff()
	{
		PiverTimeEff.SetActive(false);
		ParticleEff.SetActive(false);

		gameObject.GetComponent<TouchMoneyPiverLightEff>().LightEff_Off();
	}

	public void ActivePiverParticle()
	{
		List<GameObject> guestList = GameManager.Instance.guestManager.guestList;
		for(int i=0; i< guestList.Count; i++)
		{
			if(guestList[i].activeSelf==false)
			{
				continue;
			}

			// Only guests that are active and have `viewflag` set get the particle.
			// `DisablePiverParticle` uses the same filter.
			if(guestList[i].GetComponent<GuestAction>().viewflag==false)
			{
				continue;
			}
			guestList[i].GetComponent<GuestAction>().ActivePiverEffParticle();
		}
	}

	public void DisablePiverParticle()
	{
		List<GameObject> guestList = GameManager.Instance.guestManager.guestList;
		for(int i=0; i< guestList.Count; i++)
		{
			if(guestList[i].activeSelf==false)
			{
				continue;
			}

			if(guestList[i].GetComponent<GuestAction>().viewflag==false)
			{
				continue;
			}
			guestList[i].GetComponent<GuestAction>().DIsablePiverEffParticle();
		}
	}

	/// <summary>
	/// Ticks every 0.2–0.3 seconds until `PiverAction` stops it by name.
	/// </summary>
	public IEnumerator PiverGiveDancePriceCoru()
	{
		while(true)
		{		
			float timer = UnityEngine.Random.Range(0.2f, 0.3f);

			yield return new WaitForSeconds(timer);

			List<GameObject> guestList = GameManager.Instance.guestManager.guestList;

			for(int i=0; i<guestList.Count; i++)
			{	
				if(guestList[i].activeSelf==false)
				{
					continue;
				}
				
				if(guestList[i].GetComponent<GuestAction>().viewflag==false)
				{
					continue;
				}

				int random = UnityEngine.Random.Range(0, 2);
				
				
				// `Range(0, 2)` returns 0 or 1, so each visible guest has a one-in-two chance per
				// tick.
				if(random==0)
				{
					continue;
				}
				
				// Takes the first free pooled effect. If all are active, no pop-up appears for
				// this guest.
				for(int j=0; j<PiverPriceEffList.Count; j++)
				{
					if(PiverPriceEffList[j].activeSelf==true)
					{
						continue;
					}
					// `guestUiList` is read with the same index as `guestList`.
					Vector3 guestPos = GameManager.Instance.guestManager.guestUiList[i].transform.localPosition;
					
					PiverPriceEffList[j].transform.localPosition = guestPos;
					PiverPriceEffList[j].SetActive(true);
					break;
				}
			}
		}
	}
}
