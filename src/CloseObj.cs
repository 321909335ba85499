/*
 * Hides the object it is attached to when CloseGameObj is called.
 */
using UnityEngine;

public class CloseObj : MonoBehaviour {

	public void CloseGameObj()
	{
		this.gameObject.SetActive (false);
	}
}
