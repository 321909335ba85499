/*
 * Logs the player in through Google Play and then through the game server. LoginBtnCoru checks the
 * network, signs in to Google Play if needed and waits on its flags, then uses the social user
 * name as acc_id and the user id as acc_pw. NetworkLogin goes to the create-account request first,
 * ReplyNewAccount then calls RequestLogin, and ReplyLogin stores the account number and id in
 * NetworkManagerEX.loginInfo and loads GameScene. Each step reports its progress through the
 * shared message box.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SocialPlatforms;
using UnityEngine.SceneManagement;

using JsonFx.Json;

public class LoginManager : MonoBehaviour
{
	public MessageBox messageBox;
	LoginTextData loginTextData;

	public string acc_id;
	public string acc_pw;

	//인앱 결제를 위해서 구글 아이디 로그인=======================================================================

	public void Start()
	{	
		// Texts are indexed by position in loginTextData, and index 6 labels the login object
		// found by name.
		loginTextData = NetworkManagerEX.Instance.loginTextData;
		//Language Setting=========================
		GameObject.Find ("LabelGameLogin").GetComponent<UILabel>().text = loginTextData.Texts [6].text;
	}

	public void LoginBtn()
	{
		StartCoroutine ("LoginBtnCoru");
	}

	public IEnumerator LoginBtnCoru()
	{		
		// With no network the coroutine ends here, and no Google Play sign-in is attempted.
		if (Application.internetReachability == NetworkReachability.NotReachable) 
		{
			Debug.Log ("네트워크 연결 안됨");
			NetworkManagerEX.Instance.messageBoxObj.GetComponent<MessageBox> ().ActiveWindow (loginTextData.Texts [0].text + "\n" + loginTextData.Texts [1].text+" \n"+acc_id);
			yield break;
		}

		NetworkManagerEX.Instance.messageBoxObj.GetComponent<MessageBox> ().ActiveWindow (loginTextData.Texts [3].text);

		GooglePlayManager gpManager = GameObject.Find("GooglePlayManager").GetComponent<GooglePlayManager>();
		GooglePlayLogin gpLogin = GameObject.Find ("GooglePlayManager").GetComponent<GooglePlayLogin> ();
		// If the player is already signed in, the wait is skipped; otherwise bLogin is polled
		// every frame, and the coroutine stops when bLoginFailed is set.
		if (!gpManager.bLogin) 
		{
			gpLogin.Login ();			
			while (!gpManager.bLogin) 
			{
				if (gpManager.bLoginFailed) 
				{
					NetworkManagerEX.Instance.messageBoxObj.GetComponent<MessageBox> ().ActiveWindow ("구글 플레이 로그인 실패 \n" + acc_id);
					yield break;
				}
				Debug.Log ("구글 플레이 로그인 되길 기다림");
				yield return null;
			}			
		}


		// The social user name becomes acc_id and the user id becomes acc_pw, so the server
		// account is tied to the Google Play identity.
		acc_id = Social.localUser.userName;
		acc_pw = Social.localUser.id;
		NetworkManagerEX.Instance.loginInfo.acc_id = acc_id;
		NetworkManagerEX.Instance.loginInfo.acc_pw = acc_pw;
		NetworkLogin ();		
	}
		
	public void NetworkLogin()
	{
		NetworkManagerEX.Instance.messageBoxObj.GetComponent<MessageBox> ().ActiveWindow (loginTextData.Texts [2].text + " \n" + acc_id);
	
		NetworkManagerEX.Instance.loginManager = this;	
		RequestNewAccount ();
	}
	#region Network : Create New Account

	public void RequestNewAccount() 
	{	
		NetworkManagerEX.Instance.messageBoxObj.GetComponent<MessageBox> ().ActiveWindow (loginTextData.Texts [5].text + " \n" + acc_id);
		Debug.Log ("★ 새로운 계정 생성 시도 ★");

		//UI 체크===================================
		if (acc_id == null || acc_pw == null) {
			NetworkManagerEX.Instance.messageBoxObj.GetComponent<MessageBox> ().ActiveWindow ("아이디와 비번이 null값 - 계정 생성 불가 \n" + acc_id);
			Debug.Log("아이디와 비번이 null값 - 계정 생성 불가");
			return;
		}

		if (acc_id.Length < 2) {
			NetworkManagerEX.Instance.messageBoxObj.GetComponent<MessageBox> ().ActiveWindow ("ID는 4글자 이상이어야 합니다. \n" + acc_id);
			Debug.LogError("ID는 2글자 이상이어야 합니다. 구글 플레이 로그인을 체크해주세요." ); 
			return;
		}
		if (acc_pw.Length < 2) {
			NetworkManagerEX.Instance.messageBoxObj.GetComponent<MessageBox> ().ActiveWindow ("비밀번호는 4글자 이상이어야 합니다. \n" + acc_id);
			Debug.LogError("비밀번호는 2글자 이상이어야 합니다." ); 
			return;
		}
		//==========================================

		Dictionary<string, object> Form = new Dictionary<string, object>();
		Form.Add ("contents", "create_newaccount");
		Form.Add ("id", acc_id);
		Form.Add ("pw", acc_pw);
		Form.Add ("playingChk", 1);
		// The form goes to NetworkManagerEX.ProcessNetwork, which receives ReplyNewAccount as the
		// callback for the reply JSON.
		StartCoroutine(NetworkManagerEX.Instance.ProcessNetwork(Form, ReplyNewAccount));
	}

	public void ReplyNewAccount(string json) 
	{

		LoginInfo Info = JsonReader.Deserialize<LoginInfo> (json);

		//==============================================================================
		System.DateTime EpocTime = new System.DateTime (1970, 1, 1, 0, 0, 0, 0);
		// timestamp is added as seconds to the Unix epoch and converted to local time to build the
		// message string.
		EpocTime = EpocTime.AddSeconds (Info.timestamp);

		string s = EpocTime.ToLocalTime ().ToString ("yyyy년 MM월 dd일의 tt HH시 mm분 s초에 신규 가입 하였습니다.");                    // 2018년 01월 16일의 오후 15시 45분 0초                                                                            
		//==============================================================================
		
		Debug.Log ("신규 계정 생성 완료 " + NetworkManagerEX.Instance.loginInfo.acc_id);

		// Login follows account creation whatever the reply contains.
		RequestLogin ();
	}

	#endregion
	#region Network : Login

	public void RequestLogin() 
	{		
		NetworkManagerEX.Instance.messageBoxObj.GetComponent<MessageBox> ().ActiveWindow (loginTextData.Texts [4].text + " \n" + acc_id);
		Debug.Log ("★ 로그인 시도 ★ "+NetworkManagerEX.Instance.loginInfo.acc_id);
		// Unlike RequestNewAccount, this check only rejects empty strings and shows no on-screen
		// message.
		if (acc_id.Length == 0 || acc_pw.Length == 0) {
			Debug.Log ("아이디, 비번 입력이 올바르지 않습니다");
			return;
		}

		Dictionary<string, object> Form = new Dictionary<string, object>();
		Form.Add ("contents", "login");
		Form.Add ("id", acc_id);
		Form.Add ("pw", acc_pw);
				
		StartCoroutine(NetworkManagerEX.Instance.ProcessNetwork(Form, ReplyLogin));
		
	}

	public void ReplyLogin(string json) 
	{
		LoginInfo Info = JsonReader.Deserialize<LoginInfo> (json);

		//==============================================================================
		System.DateTime EpocTime = new System.DateTime (1970, 1, 1, 0, 0, 0, 0);
		EpocTime = EpocTime.AddSeconds (Info.timestamp);

		string s = EpocTime.ToLocalTime ().ToString ("yyyy년 MM월 dd일의 tt HH시 mm분 s초에 로그인 하였습니다.");                    // 2018년 01월 16일의 오후 15시 45분 0초                                                                            
		//==============================================================================

		NetworkManagerEX.Instance.loginInfo.acc_no = Info.acc_no;
		NetworkManagerEX.Instance.loginInfo.acc_id = Info.acc_id;

		Debug.Log ("로그인 완료 "+ NetworkManagerEX.Instance.loginInfo.acc_id);

		SceneManager.LoadScene ("GameScene");
	}
	#endregion
}
