/*
 * Shares the player's position, the gift bar width and the big-gift state through static fields,
 * resets them when the scene starts, and keeps the player between y -3 and 3.
 */
using UnityEngine;

public class Player : MonoBehaviour {
        public static Vector3 Pos;
	public static float barWidth;
	public static int state;//state==0,表示还没有吃到大礼物。state==1,表示吃到大礼物，为食欲正酣。
	// Use this for initialization
	void Start () {
		GetScore.score = 0;
		barWidth=0;
		state = 0;
	}
	
	// Update is called once per frame
	void Update () {
               Pos=gameObject.transform.position;
		// Going past either bound snaps x to three units left of the camera and z to -1, as well
		// as clamping y.
		if(transform.position.y>3f){
		    gameObject.transform.position=new Vector3(CameraMove.cameraPos.x-3,3f,-1);  
		}
		if(transform.position.y<-3f){
			     gameObject.transform.position=new Vector3(CameraMove.cameraPos.x-3,-3f,-1);  
		}
	}
}
