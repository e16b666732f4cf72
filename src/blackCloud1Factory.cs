/*
 * Reuses a small pool of dark clouds instead of creating new ones. Start creates two inactive
 * clouds and schedules spawns. Each spawn takes a cloud from the static queue and places it ahead
 * of the camera, and the cloud puts itself back in the queue once it falls behind.
 */
using UnityEngine;
using System.Collections;

public class blackCloud1Factory : MonoBehaviour {
    public GameObject blackCloud1;      //乌云
	public static Queue bCloud1Pool; //缓冲队列
	// Use this for initialization
	void Start () {
	           bCloud1Pool = new Queue();
				//把先准备好的两个乌云装到缓冲队列中，等待下一步使用。
				for (int i = 1; i <= 2; i++) {
					//实例化乌云
					GameObject p = Instantiate(blackCloud1) as GameObject;
					//把实例化出的乌云的激活状态设置成false
					p.gameObject.SetActive(false);
					//把实例化出的乌云装到缓冲队列中
					bCloud1Pool.Enqueue(p);
		}
		// Both the first delay (2–5 s) and the repeat interval (8–12 s) are drawn once, so the
		// interval stays fixed for the whole scene.
		InvokeRepeating("bCloud1match",Random.Range(2f,5f),Random.Range(8f,12f));
	}
	
	// Update is called once per frame
	void Update () {
                 
	}
	void bCloud1match(){
		if(!move.isfailed)
		{
		// Spawning stops once move.isfailed is set, when a collision ends the run.
		GameObject p = bCloud1Pool.Dequeue() as GameObject;
		//把出缓冲队列中的p的激活状态调为true.
		p.gameObject.SetActive(true);
		p.gameObject.transform.position = new Vector3(CameraMove.cameraPos.x+8f,Random.Range(-1f,3.5f),-1.1f);
	}
        }
}
