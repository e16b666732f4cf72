/*
 * A click plays the button sound, reloads the game scene and resets the time scale to one.
 */
using UnityEngine;

public class restartButton : MonoBehaviour {

	
	void Start () {

	}
	
	void Update () {

	}
	void OnMouseDown ()    {
		MusicManager.Instance.playbuttonmusic();
		Application.LoadLevel("game");
		Time.timeScale=1;
	}
	
}
