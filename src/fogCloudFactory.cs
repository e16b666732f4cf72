using UnityEngine;

public class fogCloudFactory : MonoBehaviour {
    public GameObject fogCloud;
	// Use this for initialization
	void Start () {
		
		// Delay and interval are drawn once at start; clouds are never pooled or removed here.
		InvokeRepeating("fogCloudmatch",Random.Range(30f,40f),Random.Range(30f,60f));
	
	}
	
	// Update is called once per frame
	void Update () {
	
}
    void fogCloudmatch(){ 
        GameObject p = Instantiate(fogCloud) as GameObject;
		
		// Spawned eight units ahead of the camera in the upper half.
		p.transform.position = new Vector3(CameraMove.cameraPos.x+8f,Random.Range(0f,3.5f),-1.2f);
	}
}
