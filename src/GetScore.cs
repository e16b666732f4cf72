using UnityEngine;

public class GetScore : MonoBehaviour {
	/// <summary>
	/// Static so the ranking reads it; taken from drop.score, which caught gifts raise.
	/// </summary>
	public static int score;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		score = drop.score;
		gameObject.GetComponent<tk2dTextMesh>().text = score.ToString();
	}
}
