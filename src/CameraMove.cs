using UnityEngine;

public class CameraMove : MonoBehaviour {
	public static Vector3 cameraPos;
	/// <summary>
	/// Static so clouds, gifts and factories read it without references; 0 while the camera follows
	/// the flight, the only state in which they act.
	/// </summary>
	public static int state;
	private float speed;
	// Use this for initialization
	void Start () {
		speed = 3.0f;
		state = 0;
		cameraPos = transform.position;
	}
	
	// Update is called once per frame
	void Update () {
		// The first mouse press in the game starts the flight that move.Start leaves waiting.
		if(Input.GetMouseButtonDown(0)&&move.isclick==false){
			move.isclick = true;
			move.state = 0;
		}
		// Moves right while flying, carrying the Player, its child; stops once the Player fails.
		if(move.isclick&&!move.isfailed){
			gameObject.transform.Translate(Vector3.right * Time.deltaTime * speed);
		}
		cameraPos = transform.position;
	}
}
