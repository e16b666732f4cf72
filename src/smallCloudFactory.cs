/*
 * Builds a pool of five inactive small cloud clones in a static queue. Every four seconds it takes
 * the next clone and activates it 8 units right of the camera, unless the game has failed. The
 * smallCloud script puts clones back once they fall behind.
 */
using UnityEngine;
using System.Collections;

public class smallCloudFactory : MonoBehaviour {
		public GameObject smallCloud;
		public static Queue sCloudPool; 


	
		void Start () {
				sCloudPool = new Queue();

				for(int i=1;i<=5;i++)
				{
			
						GameObject clone=Instantiate(this.smallCloud) as GameObject;
						clone.gameObject.SetActive(false);
						sCloudPool.Enqueue(clone);

				}
			    InvokeRepeating("sCloudmatch",0.0f,4.0f);
		}

		void Update () {
	
		}
	
	void sCloudmatch(){
		if(move.isfailed==false)
		{
						GameObject go = sCloudPool.Dequeue() as GameObject;
						go.gameObject.SetActive(true);
						// The height is random between -2 and 3.5, and z is fixed at -1.2.
						go.gameObject.transform.position = new Vector3 (CameraMove.cameraPos.x+8.0f, Random.Range (-2f, 3.5f), -1.2f);
						
				}
	}
}
