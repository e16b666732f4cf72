/*
 * Leapfrogs two house pieces so the houses never run out. When the camera gets more than 20 units
 * past one house, that house jumps to 20 units beyond the other, and its y and z are set to 0.
 */
using UnityEngine;

public class houseMove : MonoBehaviour {
        public GameObject cameraPos;
	public GameObject House1;
	public GameObject House2;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		if(cameraPos.transform.position.x-House1.transform.position.x>20f){
			House1.transform.position =new Vector3(House2.transform.position.x+20f,0,0);
		}
		if(cameraPos.transform.position.x-House2.transform.position.x>20f){
			House2.transform.position =new Vector3(House1.transform.position.x+20f,0,0);
		}
	}
}
