using UnityEngine;

public class commitButton : MonoBehaviour {
	public GameObject nameGuide;
	
	void Start () {

	}
	
	void Update () {

	}
	void OnMouseDown ()    {
		MusicManager.Instance.playbuttonmusic();
		// The new score takes the first slot it beats; the slots below it move down one.
		if(GetScore.score>RankButtonManager.score1){
			RankButtonManager.name3=RankButtonManager.name2;
			RankButtonManager.score3=RankButtonManager.score2;
			RankButtonManager.name2=RankButtonManager.name1;
			RankButtonManager.score2=RankButtonManager.score1;
			RankButtonManager.name1=RankButtonManager.username;
			RankButtonManager.score1=GetScore.score;
		}else if(GetScore.score>RankButtonManager.score2){
			RankButtonManager.name3=RankButtonManager.name2;
			RankButtonManager.score3=RankButtonManager.score2;
			RankButtonManager.name2=RankButtonManager.username;
			RankButtonManager.score2=GetScore.score;
		}else if(GetScore.score>RankButtonManager.score3){
			RankButtonManager.name3=RankButtonManager.username;
			RankButtonManager.score3=GetScore.score;
		}
		// Remembered for the next time; RankButtonManager.OnGUI saves and shows the slots.
		PlayerPrefs.SetString("testStr4", RankButtonManager.username);
		RankButtonManager.nameIsCommit=true;
		nameGuide.gameObject.SetActive(false);
		gameObject.SetActive(false);
	}
	
}
