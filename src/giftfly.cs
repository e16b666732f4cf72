/*
 * A bonus gift that bobs up and down. Touching it puts the player into big-gift mode (Player.state
 * 1). It is destroyed 6 units behind the camera.
 */
using UnityEngine;

public class giftfly : MonoBehaviour {
    
	// Use this for initialization
	void Start () {
		// It moves 2 units down over 4 seconds at a constant speed, then back, and repeats for as
		// long as it exists.
		iTween.MoveBy(this.gameObject,iTween.Hash("name","giftfly", "amount",new Vector3(0,-2.0f,0), "time",4.0f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
	}
	
	// Update is called once per frame
	void Update () {
		if( CameraMove.cameraPos.x -gameObject.transform.position.x >= 6f){
		Destroy(gameObject);
		}
	}
    void OnTriggerEnter(Collider other) {
    
		if (other.gameObject.tag.Equals("Player")) {
            Player.state = 1;
            Destroy(gameObject);
			}
	}
}
