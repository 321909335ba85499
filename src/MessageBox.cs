/*
 * Shows a text and hides itself five seconds later; each new message cancels the pending close and
 * restarts the five seconds.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class MessageBox : MonoBehaviour 
{
	public UILabel LabelText;

	public void ActiveWindow(string t)
	{		
		LabelText.text = t;	
		gameObject.SetActive (true);
		CancelInvoke ("CloseWindow");
		Invoke ("CloseWindow", 5f);
	}

	public void CloseWindow()
	{
		gameObject.SetActive(false);
	}
}
