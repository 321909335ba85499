/*
 * Deactivates its GameObject one second after each time it becomes enabled.
 */
using UnityEngine;

public class PanelGameSaveDisable : MonoBehaviour 
{
	void OnEnable() 
	{
		Invoke ("DisableObj", 1.0f);
	}
	void DisableObj () {
		
		gameObject.SetActive(false);
	}
}
