/*
 * Turns a cloud the player touches into a fog bank 20 units ahead of the camera, plays a warning,
 * and shows a guide object. Update keeps the guide at the camera's x until the fog is within 15
 * units, then removes it. Once the fog is 20 units behind, it destroys the fog and this cloud.
 */
using UnityEngine;

public class fogCloud : MonoBehaviour {
    public GameObject Fog;
    GameObject temp;
    bool hasFog;
    GameObject temp1;
    public GameObject Guide;
        
	// Use this for initialization
	void Start () {
	
		// hasFog guards so one cloud only spawns one fog.
		hasFog = false;
	}
	
	// Update is called once per frame
	void Update () {
	
		if(hasFog){
		  // Cleanup happens once the fog is 20 units behind the camera, and destroying the cloud
		  // stops this Update.
		  if(temp.gameObject.transform.position.x-CameraMove.cameraPos.x <= -20f){
			hasFog = false;
			Destroy(temp.gameObject);
			Destroy(gameObject);
			}
			if(temp.gameObject.transform.position.x-CameraMove.cameraPos.x > 15f){
						temp1.transform.position = new Vector3  (CameraMove.cameraPos.x,1f,-3.5f);
				}
			// Unity treats a destroyed object as equal to null, so this check stops temp1 being
			// destroyed more than once.
			if(temp1 != null && temp.gameObject.transform.position.x-CameraMove.cameraPos.x <= 15f){
			Destroy(temp1.gameObject);
			}
       }
    }
    void OnTriggerEnter(Collider other) {
		
		// Only a player touch while CameraMove.state is 0 starts the fog.
		if (other.gameObject.tag.Equals("Player") && !hasFog && CameraMove.state == 0) {
            
            hasFog = true;
            temp=Instantiate(Fog) as GameObject;
            temp.transform.position = new Vector3(CameraMove.cameraPos.x+20f,0f,-5f);
			MusicManager.Instance.playwarnmusic ();
			temp1 = Instantiate(Guide) as GameObject;
		}
	
	}
}
