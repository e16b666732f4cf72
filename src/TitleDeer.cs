using UnityEngine;

public class TitleDeer : MonoBehaviour {
    float x;
	// Use this for initialization
	void Start () {
        x=0;
	}
	
	// Update is called once per frame
	void Update () {
        // Both increments run, so x grows 0.04 per frame and scale y is 0.02 above scale x.
        gameObject.GetComponent<tk2dSprite>().scale=new Vector3(x+=0.02f,x+=0.02f,1f);
        if(x>=1)
        {
            // Once x reaches 1 the scale is pinned at 1 every frame, overriding the growth line
            // just above.
            gameObject.GetComponent<tk2dSprite>().scale=Vector3.one;
        }
	}
}
