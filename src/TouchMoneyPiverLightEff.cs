/*
 * Flashes the scene's directional light through random colours every half second while fever runs,
 * then restores the colour it had at `Awake`.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class TouchMoneyPiverLightEff : MonoBehaviour {

	public  Light light;
	public Color oriColor;

	public List<Color32> colorList = new List<Color32>();

	void Awake()
	{
		light = GameObject.Find("Directional light").GetComponent<Light>();
		oriColor = light.color;
	}

	public IEnumerator LightEff_On_Coru()
	{
		while(true)
		{
			int num = SetNum();
			light.color = colorList[num];
			yield return new WaitForSeconds(0.5f);
		}
	}

	public int SetNum()
	{
		// The int overload excludes `Count`, so every entry in `colorList` can be picked.
		int num = UnityEngine.Random.Range(0, colorList.Count);
		return num;
	}

	public void LightEff_Off()
	{
		// Stops every coroutine on this component, including `LightEff_On_Coru` started from
		// `TouchMoneyPiver`.
		StopAllCoroutines();
		light.color = oriColor;
	}
}
