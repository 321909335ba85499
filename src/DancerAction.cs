/*
 * Plays a named animator state each time the object is enabled, and turns a child particle effect
 * on or off on request.
 */
using UnityEngine;

public class DancerAction : MonoBehaviour {

	public string DanceName;
	public Animator anim;
	public GameObject piverEff;


	void Awake()
	{
		anim = this.gameObject.GetComponent<Animator> ();
		piverEff = this.gameObject.transform.Find ("PiverParticleEff").gameObject;
	}

	void OnEnable()
	{
		// OnEnable follows Awake, so anim is already set here. A null DanceName skips playback.
		if (DanceName != null) {
			anim.Play (DanceName);
		}
	}

	public void ActivePiverEff()
	{
		piverEff.SetActive (true);
	}

	public void DisablePiverEff()
	{
		piverEff.SetActive (false);
	}
}
