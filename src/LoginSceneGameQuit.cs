/*
 * Quits the application when P or Escape is pressed, or when BackAction is called.
 */
using UnityEngine;

public class LoginSceneGameQuit : MonoBehaviour {	
	void Update ()
	{
		if (Input.GetKeyDown (KeyCode.P)) {
			BackAction ();
		}
		if (Input.GetKeyDown (KeyCode.Escape)) {
			BackAction ();
		}
	}
	public void BackAction()
	{
		Application.Quit ();
	}
}
