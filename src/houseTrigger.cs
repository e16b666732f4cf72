using UnityEngine;

public class houseTrigger : MonoBehaviour {
     GameObject temp;
	 GameObject temp1;
	 public GameObject deerDie2;
	 public GameObject olderDie1;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTriggerEnter(Collider other) {
		// Unlike clouds, houses kill regardless of CameraMove.state.
		if (other.gameObject.tag.Equals("Player")) {
				move.isfailed = true;
				//========播放碰撞预制体========
				MusicManager.Instance.playdiemusic ();
				temp=Instantiate(deerDie2) as GameObject;
				temp.transform.position=other.transform.position+new Vector3(1.188549f,0.107461f,0);
				
				temp1 = Instantiate(olderDie1) as GameObject;
				temp1.transform.position = other.transform.position;
				
				// Effects use the player's position before it is destroyed.
				Destroy(other.gameObject);

		}
		// Gifts hitting a house vanish without scoring.
		if (other.gameObject.tag.Equals("gift1")||other.gameObject.tag.Equals("gift2")) {
				
				Destroy(other.gameObject);

		}
	}
}
