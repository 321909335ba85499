/*
 * Each time it is enabled, it moves 210 units up, zeroes z and hides itself five seconds later.
 */
using UnityEngine;

public class TalkBoxObj : MonoBehaviour {

	public Vector3 pos;

	void OnEnable () {
		pos = transform.localPosition;
		pos.y = pos.y + 210;
		pos.z = 0;
		transform.localPosition = pos;
		Invoke("DisableObj",5);
	}
	
	void DisableObj () {
		gameObject.SetActive(false);
	}
}
