/*
 * Toggles the shared MusicManager.MusicONOFF flag from a tk2d button and shows sprite 22 when the
 * flag is on and sprite 23 when it is off.
 */
using UnityEngine;
public class MusicButton : MonoBehaviour {
	public tk2dUIItem musicButton;
	// Use this for initialization
	void OnEnable()
	{
		// Subscribing here and unsubscribing in OnDisable keeps at most one handler attached
		// across disable/enable cycles.
		musicButton.OnClick += musicbuttonClick;
	}
	
	
	void OnDisable()
	{
		musicButton.OnClick -= musicbuttonClick;
	}
	void Start () {
		if(MusicManager.MusicONOFF){
			musicButton.gameObject.transform.FindChild("ButtonGraphic").GetComponent<tk2dSlicedSprite>().SetSprite(22);
				}else{
			musicButton.gameObject.transform.FindChild("ButtonGraphic").GetComponent<tk2dSlicedSprite>().SetSprite(23);
				}
	}
	
	// Update is called once per frame
	void Update () {
	}
	void musicbuttonClick(){
		// playbuttonmusic ignores the flag, so the click sound plays even when muting.
		MusicManager.Instance.playbuttonmusic ();
		if (!MusicManager.MusicONOFF) {
						musicButton.gameObject.transform.FindChild("ButtonGraphic").GetComponent<tk2dSlicedSprite>().SetSprite(22);
			MusicManager.MusicONOFF=true;
			// The flag is set first because playgamemusic plays or stops the looping track
			// depending on its current value.
			MusicManager.Instance.playgamemusic ();
				} else {
						musicButton.gameObject.transform.FindChild("ButtonGraphic").GetComponent<tk2dSlicedSprite>().SetSprite(23);
						MusicManager.MusicONOFF=false;
			MusicManager.Instance.playgamemusic ();
				}
	}
}
