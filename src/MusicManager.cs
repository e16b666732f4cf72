/*
 * Plays game sounds through one scene-wide instance reached via the static Instance, which Awake
 * sets. Start adds eight AudioSources and gives each sound its own fixed slot, so a short effect
 * never cuts off the looping track in slot 1. Every play method except playbuttonmusic does
 * nothing while the static MusicONOFF is false.
 */
using UnityEngine;

public class MusicManager : MonoBehaviour {
	public static MusicManager Instance;
	public AudioClip gamemusic;
	public AudioClip fullgiftmusic;
	public AudioClip backgroundmusic;
	public AudioClip diemusic;
	public AudioClip buttonmusic;
	public AudioClip giftinmusic;
	public AudioClip warnmusic;
	public AudioClip fullmusic;
	/// <summary>
	/// Being static, the flag keeps its value when another scene loads.
	/// </summary>
	public static bool MusicONOFF=true;
	public AudioSource[] myaudio;
	void Awake()
	{
		Instance = this;
	}
	// Use this for initialization
	void Start () {
		myaudio = new AudioSource[8];
		for (int i=0; i < myaudio.Length; i++) {
						this.gameObject.AddComponent<AudioSource>();
						// This relies on GetComponents returning the sources in the order they
						// were added, so index i matches the i-th AddComponent call.
						myaudio[i] = this.gameObject.GetComponents<AudioSource>()[i];
				}
		if (MusicONOFF) {
			playgamemusic();
		}
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void playfullgiftmusic(){
		if (MusicONOFF) {
						myaudio [0].clip = fullgiftmusic;
						myaudio [0].loop = false;
						myaudio [0].Play ();
				}
	}
	public void playgamemusic(){
		if (MusicONOFF) {
			// Only levels 0 and 1 choose a clip. Any other level replays whatever clip slot 1
			// already holds.
			if(Application.loadedLevel == 0){
				myaudio[1].clip = backgroundmusic;
				myaudio[1].volume = 0.4f;
			}
			if(Application.loadedLevel == 1){
				myaudio[1].clip = gamemusic;
				myaudio[1].volume = 0.6f;
			}
			myaudio [1].loop = true;
			myaudio [1].Play ();
				}else{
			// This is the muted branch: it stops the looping track that MusicButton turns off.
			myaudio [1].Stop ();
				}
	}
	public void playgiftinmusic(){
		if (MusicONOFF) {
						myaudio [2].clip = giftinmusic;
						myaudio [2].loop = false;
						myaudio [2].Play ();
				}
	}
	public void playdiemusic(){
		if (MusicONOFF) {
						myaudio [3].clip = diemusic;
						myaudio [3].loop = false;
						myaudio [3].Play ();
				}
	}
	public void playbuttonmusic(){
						myaudio [4].clip = buttonmusic;
						myaudio [4].loop = false;
						myaudio [4].Play ();
	}
	public void playwarnmusic(){
			if (MusicONOFF) {
						myaudio [5].clip = warnmusic;
						myaudio [5].loop = false;
						myaudio [5].Play ();
					}
	}
	public void playfullmusic(){
		if (MusicONOFF) {
						myaudio [6].clip = fullmusic;
						myaudio [6].loop = false;
						myaudio [6].Play ();
				}
	}
}
