/*
 * Keeps the screen awake and sets the frame rate cap from frame. vSync is turned off so that the
 * cap applies.
 */
using UnityEngine;

public class FPSSetting : MonoBehaviour {
	public int frame;

	void Awake()
	{
		Screen.sleepTimeout = SleepTimeout.NeverSleep;

		QualitySettings.vSyncCount = 0;
		
		Application.targetFrameRate = frame;

		Debug.Log ("★ 현재 프레임 : " + Application.targetFrameRate);
	}
}
