/*
 * Drives the player's vertical motion and shares the static state, isfailed and isclick flags with
 * the other scripts. The player sinks at 3 units per second in state 0, or at 4.5 with the ice
 * shown in state 1, until wait sets state back to 0. Holding W or the left mouse button lifts the
 * player at 5. A raycast from the cursor blocks lifting while the cursor is over a button-tagged
 * collider.
 */
using UnityEngine;
using System.Collections;

public class move : MonoBehaviour {

	private float liftSpeed;
	private float sinkSpeed;
	private float iceSinkSpeed;
	public static int state;
	public static bool isfailed;
	public GameObject Player;
	public GameObject ice;
	private bool canMove;
	public static bool isclick;
	void Start () {
		liftSpeed = 5.0f;
		sinkSpeed = 3.0f;
		iceSinkSpeed = 4.5f;
		// At -1 neither sinking nor lifting applies.
		state = -1;
		canMove = true;
		isfailed = false;
		isclick = false;
	}                                               

	void Update () {
		
		// Player input and sinking apply only after the click flag is set and while
		// CameraMove.state is 0.
		if(Player&&isclick&&CameraMove.state==0)
		{
			if(state==0){
				Player.gameObject.transform.Translate(Vector3.down * Time.deltaTime * sinkSpeed);}
			if(state==1){
				Player.gameObject.transform.Translate(Vector3.down * Time.deltaTime * iceSinkSpeed);
				// While state stays 1, a new wait coroutine starts every frame; the first to
				// finish resets state to 0.
				ice.gameObject.SetActive(true);  StartCoroutine("wait"); }
			Player.gameObject.transform.rotation = Quaternion.identity;
			if (Input.GetKey(KeyCode.W)&&canMove)
			{
					// Lift is added on top of that frame's sinking, so the net rise is 2 per
					// second in state 0 and 0.5 in state 1.
					if(state==0||state==1){
						Player.gameObject.transform.Translate(Vector3.up * Time.deltaTime * liftSpeed);
					}
			}
			// This check is separate from the W check, so holding both doubles the lift to 10.
			if(Input.GetMouseButton(0)&&canMove)
			{
				if(state==0||state==1){
					Player.gameObject.transform.Translate(Vector3.up * Time.deltaTime * liftSpeed);
				}
			}

		}
		
		
		Ray ray= Camera.main.ScreenPointToRay(Input.mousePosition);
		RaycastHit hit;
		// canMove changes only when the ray hits a collider; a miss keeps the previous value.
		if(Physics.Raycast(ray, out hit))
		{
			if (hit.collider.gameObject.tag.Equals("button"))
			{
				canMove = false;
			}
			else
			{
				canMove = true;
			}
		}

	}
	/// <summary>
	/// The ice check allows for the object having been destroyed during the delay.
	/// </summary>
	IEnumerator wait(){
		yield return new WaitForSeconds (2);
		state = 0;
		if(ice){
			ice.gameObject.SetActive(false);
		}
	}						

}
