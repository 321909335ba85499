/*
 * Spawns guests at random intervals. On Awake it gathers the child positions of the start, viewing
 * and finish anchor objects and numbers the tagged guest and UI slot objects in hierarchy order.
 * Start then registers this component with GameManager and runs an endless coroutine that
 * activates one inactive guest after each random wait. Viewing positions get a parallel flag list,
 * all false at first.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GuestManager : MonoBehaviour {

	public GameObject StartPos; //客表示座標
	public GameObject ViewerPos; //客視聴座標
	public GameObject FinishPos; //客終了座標
	public GameObject GuestObj; //Guest格納Obj
	public GameObject GuestUi;//Guest格納Obj
	public int GuestNum; //Guestランダム　数字
	public List <Vector3>startPosList = new List <Vector3>(); //客表示座標リスト
	public List<Vector3> ViewerPosList = new List<Vector3>(); //客視聴座標リスト
	public List<bool> ViewerPosFlagList = new List<bool>();
	public List <Vector3>finishPosList = new List <Vector3>(); //客終了座標リスト

	public List <GameObject>guestList = new List<GameObject>(); //Guestリスト
	public List<GameObject> guestUiList = new List<GameObject>();

	void Awake(){
		// GetComponentsInChildren returns the parent's own Transform first, so index 0 is skipped
		// and only child positions are stored.
		Transform[] children = StartPos.GetComponentsInChildren <Transform> (true); //表示座標取得
		for (int i = 0; i < children.Length; i++) {
			if (i == 0) {
				continue;
			}
			startPosList.Add (children [i].position); //表示座標リストに格納
		}
		children = ViewerPos.GetComponentsInChildren <Transform> (true); //視聴座標取得
		for (int i = 0; i < children.Length; i++) {
			if (i == 0) {
				continue;
			}

				ViewerPosList.Add(children[i].transform.position); //視聴座標リストに格納

		}
		// One flag per viewing position, matched to ViewerPosList by index.
		for (int i = 0; i < ViewerPosList.Count;i++){
			ViewerPosFlagList.Add (false);
		}
		children = FinishPos.GetComponentsInChildren <Transform> (true); //終了座標取得
		for (int i = 0; i < children.Length; i++) {
			if (i == 0) {
				continue;
			}
			finishPosList.Add (children [i].position); //終了座標リストに格納
		}


	
		int j = 0; //guestリスト格納用
		children = GuestObj.GetComponentsInChildren <Transform> (true); //guest取得
		for (int i = 0; i < children.Length; i++) {
			if (!children [i].CompareTag ("Guest")) {
				continue;
			}
			guestList.Add (children[i].gameObject); //Guestリスト格納
			// Untagged children don't advance j, so slotNum counts tagged guests only: the first
			// Guest found gets 0.
			guestList [j].GetComponent <GuestAction> ().slotNum = j;
			j++;
		}
		j = 0;
		children = GuestUi.GetComponentsInChildren<Transform> (true); //guest取得

		for (int i = 0; i < children.Length; i++) {
			if (!children [i].CompareTag ("Slot")) {
				continue;
			}
			guestUiList.Add (children[i].gameObject); //Guestリスト格納
			guestUiList [j].GetComponent<GuestUi> ().slotNum = j;
			j++;
		}


	}

	void Start(){
		GameManager.Instance.guestManager = this;
		StartCoroutine ("SetGuestCoru"); //表示開始  (コルーチン処理)
	}
	//Guestのランダム表示 ランダム間隔
	IEnumerator SetGuestCoru(){
		while(true){
			float timer = 0;
			// While piverFlag is true, guests appear every 0.5 to 1.0 seconds instead of every 2.0
			// to 5.5.
			if(GameManager.Instance.touchMoneyPiver.piverFlag == false){
				timer = Random.Range (2.0f, 5.5f);
			}else{
				timer = Random.Range (0.5f, 1.0f);
			}
			yield return new WaitForSeconds(timer); //ランダム間隔

			SetGuestNum ();
		}
	}

	//Guestランダム表示
	void SetGuestNum(){
		bool allFlag = false;
		for (int i = 0; i < guestList.Count; i++) { //リスト順よガンチェック
			if (guestList [i].activeSelf == false) {
				allFlag = true;
				break;
			}
		}
		if(allFlag == false){ //チェックが全てアクティブだったら処理を終了
			return;
		}
		// The integer Random.Range excludes its max, so GuestNum runs from 0 to Count-1. With an
		// empty list, allFlag stays false and this line is never reached.
		GuestNum = Random.Range (0, guestList.Count); //0からリスト数までのランダムの数字を作る
		if (guestList [GuestNum].gameObject.activeSelf == true) { //リスト内でランダムの数字がActiveだったら
			// Retries recursively until an inactive guest is drawn; the check above guarantees at
			// least one exists.
			SetGuestNum(); //再度ランダムに数字を作る
			return;
		}
		guestList [GuestNum].SetActive (true); //リスト内でランダムの数字が非Activeだったら表示
	}
}
