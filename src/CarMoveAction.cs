using UnityEngine;

public class CarMoveAction : MonoBehaviour {


    /// <summary>
    /// Restarts the path each time the car is enabled; a full lap takes 20 seconds at constant
    /// speed.
    /// </summary>
    void OnEnable()
    {

        //hash key list
        //http://www.pixelplacement.com/itween/documentation.php#list
        iTween.MoveTo(gameObject, iTween.Hash(
            "path", iTweenPath.GetPath("movePath"),
            "time", 20,
            "easetype", iTween.EaseType.linear
            )
        );
    }
    Vector3 lastPos;

    // Update is called once per frame
    void Update()
    {
        //지난 프레임의 위치에서 지금 위치로 가는 방향 (진행 방향)
        this.transform.LookAt(this.transform.position + (this.transform.position - lastPos));
        lastPos = this.transform.position;
    }
}
