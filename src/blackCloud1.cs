using UnityEngine;

public class blackCloud1 : MonoBehaviour {
         GameObject temp;
	 GameObject temp1;
	 public GameObject deerDie1;
	 public GameObject olderDie2;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
           // Eight units behind the camera the cloud returns to its pool instead of being
           // destroyed.
           if(gameObject.transform.position.x - CameraMove.cameraPos.x<-8f){
			blackCloud1Factory.bCloud1Pool.Enqueue(gameObject);
			gameObject.SetActive(false);
		}
	}
	
	void OnTriggerEnter(Collider other) {
		// Only kills while CameraMove.state is 0; other states pass through.
		if (other.gameObject.tag.Equals("Player")&& CameraMove.state == 0) {
		        // Set first so factories stop spawning and drops stop once the player dies.
		        move.isfailed = true;
				MusicManager.Instance.playdiemusic ();
				temp=Instantiate(deerDie1) as GameObject;
				// Offset places the first death effect beside the player's position.
				temp.transform.position=other.transform.position+new Vector3(1.188549f,0.107461f,0);
				
				temp1 = Instantiate(olderDie2) as GameObject;
				temp1.transform.position = other.transform.position;
				
				// Effects copy the player position before the player is removed.
				Destroy(other.gameObject);

		}
	}
}
