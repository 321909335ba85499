using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

public class NetworkManagerEX : MonoBehaviour
{
	public static NetworkManagerEX Instance;

	public LoginTextData loginTextData;		// on this same GameObject
	public GameObject messageBoxObj;
	public LoginInfo loginInfo = new LoginInfo ();
	public LoginManager loginManager;

	public string serverUrl;				// game server address, set by whoever builds the scene

	void Awake()
	{
		Instance = this;
		DontDestroyOnLoad (gameObject);
		loginTextData = GetComponent<LoginTextData> ();
	}

	public IEnumerator ProcessNetwork(Dictionary<string, object> form, System.Action<string> reply)
	{
		// The form is read at once: callers clear and refill their dictionary for the next request.
		WWWForm wwwForm = new WWWForm ();
		foreach (KeyValuePair<string, object> field in form)
		{
			wwwForm.AddField (field.Key, System.Convert.ToString (field.Value, CultureInfo.InvariantCulture));
		}
		return WaitReply (new WWW (serverUrl, wwwForm), reply);
	}

	IEnumerator WaitReply(WWW www, System.Action<string> reply)
	{
		yield return www;

		if (string.IsNullOrEmpty (www.error))
		{
			reply (www.text);
		}
		else
		{
			Debug.Log ("Network error : " + www.error + " " + www.text);
			messageBoxObj.GetComponent<MessageBox> ().ActiveWindow (www.error);
		}
	}
}
