/*
 * Moves the main camera and a light between preset views and switches the building and invest
 * modes to match. Awake fills two parallel lists, where position k pairs with rotation k. Start
 * registers the component with GameManager and shows view 0. After that, SetCameraPos takes a
 * button number and moves between the normal, build and invest views.
 */
using UnityEngine;
using System.Collections.Generic;

public class CameraPos : MonoBehaviour {
	
	Camera camera;
	public int currentCameraPos;
	/// <summary>
	/// Awake lays out the indexes as follows: 0 is the normal view, 1 the build view, 2 to 16 the
	/// numbered views 0 to 14 (numbered view k sits at k + 2), and 17 the invest view.
	/// </summary>
	public List<Vector3> cameraPosList = new List<Vector3> ();
	public List<Quaternion> cameraRotList = new List<Quaternion> ();
	public GameObject lightObj;

	/// <summary>
	/// Awake fills the lists before any Start runs, so Start and SetCameraPos can index them.
	/// Adding or reordering entries shifts every later index, including the fixed 17 used for the
	/// invest view.
	/// </summary>
	void Awake() {
		camera = Camera.main;
		// 일반 포지션
		cameraPosList.Add (new Vector3 (-11.14f, 2.46f, -11.93f)); 					
		cameraRotList.Add (Quaternion.Euler (33.89921f, -180, 0.195928f));
		
		// 건설
		cameraPosList.Add (new Vector3 (1064.51f, -31.9f, -137.27f));
		cameraRotList.Add (Quaternion.Euler (44.17411f,0,0));
		
		// 0 
		cameraPosList.Add (new Vector3 (1050.4f, -143.4f, -91f));
		cameraRotList.Add (Quaternion.Euler (0, 0, 0));
		
		// 1 
		cameraPosList.Add (new Vector3 (1068.4f, -143.4f, -91.2f));
		cameraRotList.Add (Quaternion.Euler (0, 0, 0));
		
		// 2 
		cameraPosList.Add (new Vector3 (1034.9f, -143.4f, -91.2f));
		cameraRotList.Add (Quaternion.Euler (0, 0, 0));
		
		// 3 
		cameraPosList.Add (new Vector3 (1106f, -143.4f, -11.7f));
		cameraRotList.Add (Quaternion.Euler (0, 0, 0));
		
		// 4 
		cameraPosList.Add (new Vector3 (1097.7f, -138.7f, -85f));
		cameraRotList.Add (Quaternion.Euler (0, 0, 0));
		
		// 5
		cameraPosList.Add (new Vector3 (1040.3f, -141.89f, -58.3f));
		cameraRotList.Add (Quaternion.Euler (0, 0, 0));
		
		// 6
		cameraPosList.Add (new Vector3 (1099.3f, -141.89f, -58.3f));
		cameraRotList.Add (Quaternion.Euler (0, 0, 0));
		
		// 7
		cameraPosList.Add (new Vector3 (1060.4f, -137.2f, -46.5f));
		cameraRotList.Add (Quaternion.Euler (0, 0, 0));
		
		// 8
		cameraPosList.Add (new Vector3 (1070.9f, -139.2f, -46.5f));
		cameraRotList.Add (Quaternion.Euler (0, 0, 0));
		
		// 9 
		cameraPosList.Add (new Vector3 (1084.7f, -139.2f, -46.5f));
		cameraRotList.Add (Quaternion.Euler (0, 0, 0));
		
		// 10
		cameraPosList.Add (new Vector3 (1041f, -137.6f, -41.1f));
		cameraRotList.Add (Quaternion.Euler (0, 0, 0));
		
		// 11 
		cameraPosList.Add (new Vector3 (1063.3f, -134.1f, -3.1f));
		cameraRotList.Add (Quaternion.Euler (0, 0, 0));
		
		// 12 
		cameraPosList.Add (new Vector3 (1084.2f, -134.1f, -3.1f));
		cameraRotList.Add (Quaternion.Euler (0, 0, 0));
		
		// 13 
		cameraPosList.Add (new Vector3 (1105.5f, -134.1f, -3.1f));
		cameraRotList.Add (Quaternion.Euler (0, 0, 0));
		
		// 14 
		cameraPosList.Add (new Vector3 (1042.3f, -130.5f, -14.8f));
		cameraRotList.Add (Quaternion.Euler (0, 0, 0));
		
		// 투자하기 
		cameraPosList.Add (new Vector3 (470.5f, 9.26f, -19.1f));
		cameraRotList.Add (Quaternion.Euler (21.09616f,0,0));
	}


	void Start ()
	{
		GameManager.Instance.cameraPos = this;
		camera.transform.position = cameraPosList [0];
		camera.transform.localRotation = cameraRotList [0];
	}

	public void SetCameraPos(int btnNum)
	{
		// Button 1 and any unlisted number fall to default, which repeats case 0 exactly: the
		// normal view and its light angle, the build buttons and build mode off, and invest mode
		// off.
		switch (btnNum)  {
		case 0:
			lightObj.transform.localRotation = Quaternion.Euler (58.92811f, 157.7016f, 130.603f);
			camera.transform.position = cameraPosList [0];
			camera.transform.localRotation = cameraRotList [0];
			GameManager.Instance.buildingManager.DisableBuildUpgradeBtn ();
			GameManager.Instance.buildingManager.buildMode = false;
			GameManager.Instance.buildingManager.DisableFNumberBtn ();
			GameManager.Instance.investManager.investMode = false;
			break;
		case 2:
			lightObj.transform.localRotation = Quaternion.Euler (68.0717f, 31.62684f, -0.303772f);

			// The invest view uses entry 17 and the second light angle. The talk box is hidden
			// here and in the build view, but not when returning to the normal view.
			camera.transform.position = cameraPosList [17];
			camera.transform.localRotation = cameraRotList [17];
			GameManager.Instance.buildingManager.DisableBuildUpgradeBtn ();
			GameManager.Instance.buildingManager.buildMode = false;
			GameManager.Instance.buildingManager.DisableFNumberBtn ();
			GameManager.Instance.investManager.investMode = true;
			GameManager.Instance.talkBox.DisableTalkBoxObj ();
			break;
		case 3:
			// Case 3 is a toggle decided by the camera's x alone. If the x differs from the build
			// view's x (1064.51), the camera moves to the build view and build mode turns on. If
			// the x already equals it, the camera goes back to view 0.
			if (camera.transform.position.x != cameraPosList [1].x) {
				lightObj.transform.localRotation = Quaternion.Euler (68.0717f, 31.62684f, -0.303772f);
				
				camera.transform.position = cameraPosList [1];
				camera.transform.localRotation = cameraRotList [1];
				// The build buttons are enabled before buildMode is set. The floor-number buttons
				// are hidden in every branch of the switch.
				GameManager.Instance.buildingManager.ActiveBuildUpgradeBtn ();
				GameManager.Instance.buildingManager.buildMode = true;
				GameManager.Instance.talkBox.DisableTalkBoxObj ();
				GameManager.Instance.buildingManager.DisableFNumberBtn ();
				GameManager.Instance.investManager.investMode = false;
			} else {
				lightObj.transform.localRotation = Quaternion.Euler (58.92811f, 157.7016f, 130.603f);
				camera.transform.position = cameraPosList [0];
				camera.transform.localRotation = cameraRotList [0];
				GameManager.Instance.buildingManager.DisableBuildUpgradeBtn ();
				GameManager.Instance.buildingManager.buildMode = false;
				GameManager.Instance.buildingManager.DisableFNumberBtn ();
				GameManager.Instance.investManager.investMode = false;
			}
			break;
		default:
			lightObj.transform.localRotation = Quaternion.Euler (58.92811f, 157.7016f, 130.603f);
			camera.transform.position = cameraPosList [0];
			camera.transform.localRotation = cameraRotList [0];
			GameManager.Instance.buildingManager.DisableBuildUpgradeBtn ();
			GameManager.Instance.buildingManager.buildMode = false;
			GameManager.Instance.buildingManager.DisableFNumberBtn ();
			GameManager.Instance.investManager.investMode = false;
			break;
		}
	}
}
