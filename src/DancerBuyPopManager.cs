/*
 * Runs a short dialogue popup between the player and a dancer. ViewInfo opens the panel, takes the
 * player's name from dancer entry 0 and the dancer's name from entry slotNum, then shows the first
 * line. Each later EnableTalkBox call shows the next line, and the call after the last line closes
 * the panel.
 */
using UnityEngine;
using System.Collections.Generic;

public class DancerBuyPopManager : MonoBehaviour {

	public int slotNum;
	

	TextData textData;
	
	public GameObject PanelFirstDancerBuyPop;

	public UISprite SpritePlayer;
	public UISprite SpriteDancer;
	public UILabel LabelName;
	public UILabel LabelText;
	
	public int talkCount = 0;

	public string playerName = string.Empty;
	public string dancerName = string.Empty;

	public void Start () {
		
		textData = GameManager.Instance.textData;
		GameManager.Instance.dancerBuyPopManager = this;
	}

	public void ViewInfo()
	{

		if (!PanelFirstDancerBuyPop.activeSelf) {
			PanelFirstDancerBuyPop.SetActive(true);
		}

		List<DancerInfo> dancerInfoList = GameManager.Instance.dancerInfoDic [0];

		playerName = dancerInfoList [0].name;

		dancerInfoList = GameManager.Instance.dancerInfoDic [slotNum];

		dancerName = dancerInfoList [0].name;



		// Icon sprite names are one-based: for example, slotNum 3 shows 4Icon.
		SpriteDancer.spriteName = (slotNum + 1) + "Icon";

		EnableTalkBox ();
	}

	public void EnableTalkBox()
	{
		List<DancerBuyPopInfo> dancerBuyPopInfoList = GameManager.Instance.DancerBuyPopInfoDic [slotNum - 1];

		if (talkCount == dancerBuyPopInfoList.Count) {
			talkCount = 0;
			if (PanelFirstDancerBuyPop.activeSelf) {
				
				PanelFirstDancerBuyPop.SetActive (false);
			}
			return;
		}


		// talkNum 0 enlarges the player sprite and 1 enlarges the dancer. Any other value leaves
		// the labels unchanged but still advances talkCount.
		if (dancerBuyPopInfoList [talkCount].talkNum == 0) {
			SpritePlayer.transform.localScale = new Vector3 (1.1f,1.1f,1.1f);
			SpriteDancer.transform.localScale = new Vector3 (0.8f,0.8f,0.8f);
			LabelName.text = playerName;
			LabelName.pivot = UIWidget.Pivot.Left;
			LabelText.text = dancerBuyPopInfoList [talkCount].text;
		} else if (dancerBuyPopInfoList [talkCount].talkNum == 1) {
			SpritePlayer.transform.localScale = new Vector3 (0.8f,0.8f,0.8f);
			SpriteDancer.transform.localScale = new Vector3 (1.1f,1.1f,1.1f);
			LabelName.text = dancerName;
			LabelName.pivot = UIWidget.Pivot.Right;
			LabelText.text = dancerBuyPopInfoList [talkCount].text;
		}




		talkCount ++;
	}
}
