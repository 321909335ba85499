/*
 * Fills the banner labels from text ids 109, 1, 2 and 3 at Start and provides button handlers. One
 * shows a leaderboard through a scene object found by name, and the other two open fixed external
 * pages in the browser.
 */
using UnityEngine;

public class TopUi_Link : MonoBehaviour {

	TextData textData;
	//배너 관련
	public UILabel LabelNickName;
	public UILabel RankIconLabel;
	public UILabel FaceBookIconLabel;
	public UILabel CafeIconLabel;

	// Use this for initialization
	void Start () {
		textData = GameManager.Instance.textData;
		LabelNickName.text = textData.Texts[109].text;
		RankIconLabel.text = textData.Texts[1].text;
		FaceBookIconLabel.text = textData.Texts[2].text;
		CafeIconLabel.text = textData.Texts[3].text;
	}
	
	public void ViewRank()
	{
		Debug.Log("순위 보기");
		GameObject obj = GameObject.Find("GooglePlay_LeaderBoard");
		obj.gameObject.GetComponent<LeaderBoard>().SpecialShowLeaderBoard();
	}

	public void ViewFaceBook()
	{
		Debug.Log("페이스북 가기");
		Application.OpenURL("https://www.facebook.com/ExampleGamePage/");
	}

	public void ViewNaverCafe()
	{
		Debug.Log("네이버 카페 가기");
		Application.OpenURL("http://cafe.naver.com/examplegamecafe");
	}
}
