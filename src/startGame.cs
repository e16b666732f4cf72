/*
 * Runs the title screen. The first click starts both sprite animations, launches the player with
 * physics, and hides the guide and menu. The title then slides down at 6 units per second, and the
 * game scene loads once the player reaches x 7.
 */
using UnityEngine;

public class startGame : MonoBehaviour {

	
	public GameObject Player;
	public GameObject Guid;
	public GameObject menu;
	public GameObject Title;
	public GameObject MusicManager;
	private bool isclick;
	void Start () {
				isclick = false;


	}

	void Update () {
			if(isclick){
						Title.gameObject.transform.Translate(Vector3.down*Time.deltaTime*6);
				}
			if(Player.gameObject.transform.position.x>=7.0f)
			{
			  		Application.LoadLevel("game");
	
						
			}
				
				

	}
	
	void OnMouseDown() {
		// The flag stops a second click from applying the launch force again.
		if(isclick==false){
			isclick=true;
			Player.gameObject.transform.FindChild("deer").GetComponent<tk2dSpriteAnimator>().Play();
			Player.gameObject.transform.FindChild("older").GetComponent<tk2dSpriteAnimator>().Play();
			// The launch pushes the player up and right by (320, 420), with gravity turned on
			// afterwards to bring it down in an arc.
			Player.gameObject.rigidbody.AddForce(new Vector2(320,420));
			Player.gameObject.rigidbody.useGravity=true;
			Guid.gameObject.SetActive(false);
			menu.gameObject.SetActive(false);
		}
	}
}
