/*
 * Moves a spawned object along a curved path from where it starts toward a target object. Start
 * records both end points and picks a third point near one of them. Each frame, getPos steps x by
 * a fixed amount and reads y from the curve through the three points, and Update moves halfway
 * toward that position.
 */
using UnityEngine;

public class MoveLine : MonoBehaviour {
	public GameObject target;
	float x1, y1,z;
	float x2, y2;
	float x3, y3;
	float speed;
	// Use this for initialization
	void Start () {
		x1 = transform.position.x;
		y1 = transform.position.y;
		z = gameObject.transform.position.z;
		x2 = target.transform.position.x;
		y2 = target.transform.position.y;
		// Example: start x 0 and target x 5 give speed 0.2 and, when y1 >= y2, x3 of about 0.167.
		// The halfway Lerp then moves x about 0.1 per frame.
		speed = Mathf.Abs (x2 - x1) / 25;
		if(x1<x2){
			if(y1>=y2){
				x3 = x1 + Mathf.Abs(x2-x1)/30;
				y3 = y1 + 0.01f;
			}else{
				x3 = x2 - Mathf.Abs(x2-x1)/30;
				y3 = y2 + 0.1f;
			}
		}else if(x1>x2){
			if(y1>=y2){
				x3 = x1 - Mathf.Abs(x2-x1)/30;
				y3 = y1 + 0.01f;
			}else{
				x3 = x2 + Mathf.Abs(x2-x1)/30;
				y3 = y2 + 0.1f;
			}
		}else{
			x3 = 0;
			y3 = 0;
		}
	}
	
	// Update is called once per frame
	void Update () {
		if (x1 == x2) {
						transform.position = Vector3.Lerp (transform.position, target.transform.position, 0.5f);
			
				} else {
			transform.position = Vector3.Lerp (transform.position, getPos (this.gameObject), 0.5f);
				}
		}
	Vector3 getPos(GameObject m){
		float x;
		if (x1 < x2) {
						x = m.transform.position.x + speed;
				} else {
						x = m.transform.position.x - speed;
				}
		// This is the Lagrange form of the quadratic through (x1,y1), (x2,y2) and (x3,y3), so y
		// equals y1 at x1 and y2 at x2.
		float y = y1 * (x - x2) * (x - x3) / ((x1 - x2) * (x1 - x3))
						+ y2 * (x - x1) * (x - x3) / ((x2 - x1) * (x2 - x3))
							+ y3 * (x - x1) * (x - x2) / ((x3 - x1) * (x3 - x2));
		return new Vector3 (x, y, z);
				}
}
