/*
 * Runs the first-play dialogue. After the network load completes, it registers with GameManager
 * and starts the tutorial unless reviewFlag is already set. ViewTutorial fills 31 lines from text
 * entries 112 to 142 and a parallel speaker list, then each EnableTalkBox call shows one line and
 * advances talkCount. After the last line it sets reviewFlag, saves and hides the popup, so a save
 * shows the tutorial only once.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TutorialManager : MonoBehaviour
{

	//읽기 객체
	TextData textData;
	
	//튜토리얼 켜질 시 비활성화 시킬 오브젝트
	public GameObject _2DSpriteBack;
	public GameObject TutorialPop;
	public UISprite SpritePlayer;
	public UISprite SpriteDancer;
	public UILabel LabelName;
	public UILabel LabelText;

	public int talkCount;
	public string playerName=string.Empty;
	public string dancerName=string.Empty;
	public List<string> talkTextList = new List<string>();
	public List<int> talkNumList = new List<int>();//0 : 플레이어, 1 : 댄서

	public IEnumerator Start()
	{
		while( !GameManager.Instance.NetworkLoadCompleteChk )
		{
			yield return null;
		}

		textData = GameManager.Instance.textData;
		GameManager.Instance.tutorialManager = this;

		
		if( !GameManager.Instance.gameInfo.reviewFlag )
		{
			ViewTutorial();		
		}

	}
	
	public void ViewTutorial()
	{
		TutorialPop.SetActive(true);
		// Lines come from entries 112 to 142; talkNumList must receive exactly one speaker code
		// per line, in the same order.
		for( int i = 0 ; i < 31 ; i++ )
		{
			talkTextList.Add(textData.Texts[112 + i].text);
		}

		// Speaker code i belongs to talkTextList[i]; the trailing numbers count down and are not
		// indices.
		talkNumList.Add(1);//31
		talkNumList.Add(0);//30
		talkNumList.Add(1);//29
		talkNumList.Add(0);//28
		talkNumList.Add(1);//27
		talkNumList.Add(1);//26
		talkNumList.Add(0);//25
		talkNumList.Add(1);//24
		talkNumList.Add(0);//23
		talkNumList.Add(1);//22
		talkNumList.Add(1);//21
		talkNumList.Add(1);//20
		talkNumList.Add(0);//19
		talkNumList.Add(1);//18
		talkNumList.Add(1);//17
		talkNumList.Add(0);//16
		talkNumList.Add(0);//15
		talkNumList.Add(0);//14
		talkNumList.Add(0);//13
		talkNumList.Add(0);//12
		talkNumList.Add(0);//11
		talkNumList.Add(1);//10
		talkNumList.Add(1);//9
		talkNumList.Add(1);//8
		talkNumList.Add(1);//7
		talkNumList.Add(1);//6
		talkNumList.Add(1);//5
		talkNumList.Add(1);//4
		talkNumList.Add(1);//3
		talkNumList.Add(1);//2
		talkNumList.Add(1);//1

		List<DancerInfo> dancerInfoList = GameManager.Instance.dancerInfoDic[0];
		// playerName comes from the first dancer's first entry and dancerName from text entry 143;
		// code 0 shows playerName and code 1 shows dancerName.
		playerName = dancerInfoList[0].name;
		dancerName = textData.Texts[143].text;

		EnableTalkBox();
	}

	public void EnableTalkBox()
	{
		// From the 17th line on (talkCount 16), the dark backdrop is switched on and stays on.
		if( talkCount >= 16 )	//어둡게 만드는 부분
		{
			if( !_2DSpriteBack.activeSelf )
			{
				_2DSpriteBack.gameObject.SetActive(true);
			}
		}

		// When talkCount reaches the line count, every line has been shown; this call displays
		// nothing, ends the tutorial and resets talkCount.
		if( talkCount == talkTextList.Count )	//튜토리얼 종료 시~
		{
			GameManager.Instance.gameInfo.reviewFlag = true;
			GameManager.Instance.networkGameInfo_Save_Load.GameSave();
			
			talkCount = 0;
			if( TutorialPop.activeSelf )
			{
				TutorialPop.SetActive(false);
			}
			//튜토리얼 끝났다~
			return;
		}
		
		// The speaking side's sprite is scaled to 1.1 and the other to 0.8, and the name label is
		// anchored on the speaker's side.
		if( talkNumList[talkCount] == 0 )
		{
			SpritePlayer.transform.localScale = new Vector3(1.1f,1.1f,1.1f);
			SpriteDancer.transform.localScale = new Vector3(0.8f,0.8f,0.8f);
			LabelName.text = playerName;
			LabelName.pivot = UIWidget.Pivot.Left;
			LabelText.text = talkTextList[talkCount];
		}

		else if( talkNumList[talkCount] == 1 )
		{
			SpritePlayer.transform.localScale = new Vector3(0.8f,0.8f,0.8f);
			SpriteDancer.transform.localScale = new Vector3(1.1f,1.1f,1.1f);
			LabelName.text = dancerName;
			LabelName.pivot = UIWidget.Pivot.Right;
			LabelText.text = talkTextList[talkCount];
		}
		talkCount++;

	}

}
