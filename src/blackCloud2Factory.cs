/*
 * Manages a second pool of two dark clouds, separate from blackCloud1Factory. It creates them
 * inactive, then on a timer takes one from the static queue and places it 8 units ahead of the
 * camera at a random height.
 */
using UnityEngine;
using System.Collections;

public class blackCloud2Factory : MonoBehaviour {
    public GameObject blackCloud2;      //乌云
	public static Queue bCloud2Pool; //缓冲队列
	// Use this for initialization
	void Start () {
	            		bCloud2Pool = new Queue();
				//把先准备好的两个乌云装到缓冲队列中，等待下一步使用。
				for (int i = 1; i <= 2; i++) {
					//实例化乌云
					GameObject p = Instantiate(blackCloud2) as GameObject;
					//把实例化出的乌云的激活状态设置成false
					p.gameObject.SetActive(false);
					//把实例化出的乌云装到缓冲队列中
					bCloud2Pool.Enqueue(p);
		}
		// The delay before the first spawn (5–10 s) starts later than blackCloud1Factory's (2–5
		// s). The repeat interval is drawn once.
		InvokeRepeating("bCloud2match",Random.Range(5f,10f),Random.Range(8f,12f));
	}
	
	// Update is called once per frame
	void Update () {
                 
	}
	void bCloud2match(){
		if(!move.isfailed)
		{
		// No cloud is taken from the queue after the run has failed.
		GameObject p = bCloud2Pool.Dequeue() as GameObject;
		//把出缓冲队列中的p的激活状态调为true.
		p.gameObject.SetActive(true);
		p.gameObject.transform.position = new Vector3(CameraMove.cameraPos.x+8f,Random.Range(-1f,3.5f),-1.1f);
	}
        }
}
