using UnityEngine;

public class PauseManager : MonoBehaviour {
	public GameObject pausedScene;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        
	}
	void OnMouseDown(){
        MusicManager.Instance.playbuttonmusic();
		// Freezing timeScale stops time-based motion; whatever hides pausedScene must restore it.
		Time.timeScale = 0;
		pausedScene.gameObject.SetActive (true);
	}
}
