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
    // Update is called once per frame
    void Update()
    {
        //경로 위의 지점을 바라보는 방향
        this.transform.LookAt(iTween.PointOnPath(iTweenPath.GetPath("movePath"), 0.5f));
    }
}
