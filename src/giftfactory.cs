using UnityEngine;

public class giftfactory : MonoBehaviour {
    public GameObject Present2;
	// Use this for initialization
	void Start () {
		// Random values are drawn once, so the big gift comes at fixed intervals after the first.
		InvokeRepeating("present2match",Random.Range(20f,30f),Random.Range(40f,50f));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void present2match(){
        GameObject p =Instantiate(Present2) as GameObject;
        // Spawn height 1 to 3.5 keeps it above the bottom after bobbing down two units.
        p.gameObject.transform.position = new Vector3(CameraMove.cameraPos.x+8f,Random.Range(1f,3.5f),-1.2f);
  }
}
