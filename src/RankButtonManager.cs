/*
 * Shows and persists a top-three leaderboard. Start loads the names and scores from PlayerPrefs,
 * using defaults 0 and " ". Clicking this object shows the panel, and from then on OnGUI refills
 * it on every GUI event. When the current score beats third place and no name has been committed,
 * OnGUI also shows a name field, and it writes all six values back on each call.
 */
using UnityEngine;
public class RankButtonManager : MonoBehaviour {
    public static string name1;
    public static int score1;
    public static string name2;
    public static int score2;
    public static string name3;
    public static int score3;
    public GameObject over;
    public static string username;
    public GameObject nameGuide;
    public GameObject Commit;
    public static bool nameIsCommit;
    Vector3 pos;
    bool ison;
	// Use this for initialization
    void Start()
    {
        score1 = PlayerPrefs.GetInt("score1", 0);
        name1 = PlayerPrefs.GetString("name1", " ");
        username = PlayerPrefs.GetString("testStr4", " ");
        score2 = PlayerPrefs.GetInt("score2", 0);
        name2 = PlayerPrefs.GetString("name2", " ");
        score3 = PlayerPrefs.GetInt("score3", 0);
        name3 = PlayerPrefs.GetString("name3", " ");
		nameIsCommit=false;
	ison=false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnMouseDown(){
    MusicManager.Instance.playbuttonmusic();
	ison=true;
	over.gameObject.SetActive(true);
        
    }
	void OnGUI(){
	if (ison) {
						over.gameObject.transform.FindChild ("No1name").GetComponent<tk2dTextMesh> ().text = name1;
						over.gameObject.transform.FindChild ("No1score").GetComponent<tk2dTextMesh> ().text = score1.ToString();
						over.gameObject.transform.FindChild ("No2name").GetComponent<tk2dTextMesh> ().text = name2;
						over.gameObject.transform.FindChild ("No2score").GetComponent<tk2dTextMesh> ().text = score2.ToString();
						over.gameObject.transform.FindChild ("No3name").GetComponent<tk2dTextMesh> ().text = name3;
						over.gameObject.transform.FindChild ("No3score").GetComponent<tk2dTextMesh> ().text = score3.ToString();
						// The comparison is strict, so a score equal to third place does not open
						// name entry.
						if(score3<GetScore.score&&!nameIsCommit){
							nameGuide.gameObject.SetActive(true);
							Commit.gameObject.SetActive(true);
							// WorldToScreenPoint measures y from the bottom of the screen, while
							// GUI rectangles measure it from the top, so y is flipped as
							// Screen.height - pos.y.
							pos = Camera.main.WorldToScreenPoint(nameGuide.transform.position);
							// Screen.width/284 is integer division. A width of 1136 gives 4*40 =
							// 160 pixels, and a width of 800 gives 2*40 = 80. The field holds at
							// most 15 characters.
							username = GUI.TextField(new Rect(pos.x + Screen.width/284*40, Screen.height - pos.y - Screen.height/32, 200, 30), username, 15);                       

						}
		PlayerPrefs.SetInt("score1", score1);
		PlayerPrefs.SetString("name1", name1);
		PlayerPrefs.SetInt("score2", score2);
		PlayerPrefs.SetString("name2", name2);
		PlayerPrefs.SetInt("score3", score3);
		PlayerPrefs.SetString("name3", name3);
		
				}
}
	
}
