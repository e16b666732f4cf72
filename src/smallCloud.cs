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
		if (other.gameObject.tag.Equals("Player")&&CameraMove.statue==0)
		{       
						move.statue = 1;
				}                  
		}
	/// <summary>
	/// Re-applying every touching frame keeps the player slowed after wait resets statue.
	/// </summary>
	void OnTriggerStay(Collider other) {
		if (other.gameObject.tag.Equals("Player")&&CameraMove.statue==0)
		{       
			move.statue = 1;
		}
	}
	
	
}
