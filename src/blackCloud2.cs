/*
 * A pooled dark cloud. It returns itself to blackCloud2Factory's queue when it falls behind the
 * camera, and it ends the run when the player touches it while CameraMove.state is 0.
 */
using UnityEngine;

public class blackCloud2 : MonoBehaviour {
	 GameObject temp;
	 GameObject temp1;
	 public GameObject deerDie1;
	 public GameObject olderDie2;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
          // More than 8 units left of the camera, the cloud is enqueued and then hidden, ready for
          // the factory to reactivate and move it.
          if(gameObject.transform.position.x - CameraMove.cameraPos.x<-8f){
			blackCloud2Factory.bCloud2Pool.Enqueue(gameObject);
			gameObject.SetActive(false);
		}
	}
	
	void OnTriggerEnter(Collider other) {
		// Deaths only count while CameraMove.state is 0.
		if (other.gameObject.tag.Equals("Player")&& CameraMove.state == 0) {
				// Setting this flag also stops both cloud factories from spawning more clouds.
				move.isfailed = true;
				MusicManager.Instance.playdiemusic ();
				temp=Instantiate(deerDie1) as GameObject;
				temp.transform.position=other.transform.position+new Vector3(1.188549f,0.107461f,0);
				
				temp1 = Instantiate(olderDie2) as GameObject;
				temp1.transform.position = other.transform.position;
				
				// The death effects take the player's position before the player is destroyed,
				// which is why they are spawned first.
				Destroy(other.gameObject);

		}
	}
}
