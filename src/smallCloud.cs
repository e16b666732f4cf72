using UnityEngine;

public class smallCloud : MonoBehaviour {


	void Start () {

	}
	

	void Update () {
	// More than 8 units behind the camera, the cloud returns to the pool; clouds spawn 8 ahead.
	if(gameObject.transform.position.x-CameraMove.cameraPos.x<-8.0f)
	{
			smallCloudFactory.sCloudPool.Enqueue(this.gameObject);
			gameObject.SetActive(false);
	}
	}
	
	void OnTriggerEnter(Collider other) {
		if (other.gameObject.tag.Equals("Player")&&CameraMove.state==0)
		{       
						move.state = 1;
				}                  
		}
	/// <summary>
	/// Re-applying every touching frame keeps the player slowed after wait resets state.
	/// </summary>
	void OnTriggerStay(Collider other) {
		if (other.gameObject.tag.Equals("Player")&&CameraMove.state==0)
		{       
			move.state = 1;
		}
	}
	
	
}
