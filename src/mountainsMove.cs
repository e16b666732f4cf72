/*
 * Scrolls this object right at one unit per second while move.state is 0 or 1, and leapfrogs two
 * mountain objects to tile the background endlessly, all paused once move.isfailed is set.
 */
using UnityEngine;

public class mountainsMove : MonoBehaviour {

	public GameObject cameraPos;
	public GameObject Mountains1;
	public GameObject Mountains2;
	private int speed;
	
	void Start () {
		speed = 1;
	}

	void Update () {
		if(move.isfailed==false)
		{
			if(move.state==0||move.state==1){
		gameObject.transform.Translate(Vector3.right * Time.deltaTime * speed);}
		// A mountain more than 24 units behind the camera jumps 22.6 units past the other: camera
		// at 30, Mountains1 at 5 gives 25, so Mountains1 moves to Mountains2.x plus 22.6.
		if (cameraPos.transform.position.x - Mountains1.transform.position.x > 24.0f)
		{
			Mountains1.transform.position = new Vector3(Mountains2.transform.position.x + 22.6f, 0.0f,0.0f);
		}
		if (cameraPos.transform.position.x - Mountains2.transform.position.x > 24.0f)
		{
			Mountains2.transform.position = new Vector3(Mountains1.transform.position.x + 22.6f,0.0f, 0.0f);
		}
		}
		
	}
}
