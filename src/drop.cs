/*
 * Lets a button drop gifts from the player toward this object and scores the gifts that reach it.
 * dropgift creates a small or big gift at Player.Pos and aims its MoveLine at this object.
 * OnTriggerEnter adds points, widens the clipped progress bar, plays feedback, and removes the
 * gift. A big-gift drop also starts wait, which returns Player.state to 0 after 10 seconds.
 */
using UnityEngine;
using System.Collections;
public class drop : MonoBehaviour {
	public tk2dUIItem dropButton;
	
	public GameObject gift;//===============小礼物
    public GameObject gift2;//========大礼物
	
    public GameObject Eat;//吃礼物动画
    GameObject temp;
    GameObject temp1;
    public static int score;
    public GameObject Spurting;
    public GameObject Clip;
    // Use this for initialization
    void OnEnable()
	{
		// OnEnable and OnDisable are paired so that exactly one dropgift handler is attached while
		// the object is enabled.
		dropButton.OnClick += dropgift;
	}
	
	
	void OnDisable()
	{
		dropButton.OnClick -= dropgift;
	}
	
	void Start () {
        score = 0;
    }
	
	// Update is called once per frame
	void Update () {
	
	}
    void dropgift() 
	{
        // Drops are ignored after a failure and whenever move.isclick is false.
        if (!move.isfailed && move.isclick)
		{
			// Small gift in normal state, big gift while Player.state is 1.
			if(Player.state == 0){
			temp=Instantiate(gift) as GameObject;
			temp.transform.position = new Vector3(Player.Pos.x, Player.Pos.y, -1f);
			// Setting target right after Instantiate works because MoveLine reads it in Start,
			// which Unity runs later, before the gift's first Update.
			temp.gameObject.GetComponent<MoveLine>().target = this.gameObject;
                }
            if(Player.state == 1){
                temp = Instantiate(gift2) as GameObject;
                temp.transform.position = new Vector3(Player.Pos.x, Player.Pos.y, -1f);
                temp.gameObject.GetComponent<MoveLine>().target = this.gameObject;
                // Each big-gift drop starts another 10-second timer; the earliest to finish resets
                // state for all.
                StartCoroutine("wait");
			}
			}
    }
          void OnTriggerEnter(Collider other) {
		
		if (other.gameObject.tag.Equals("gift1"))
        {
              // Each small gift adds 1 point and 0.02 to the bar width. After 10 small gifts the
              // bar is 0.2 wide.
              score++;
			  MusicManager.Instance.playgiftinmusic();
              Destroy(other.gameObject);
              // Player.barWidth accumulates the fill width and is assigned inline; it resets only in
              // Player.Start.
              Clip.gameObject.GetComponent<tk2dClippedSprite>().ClipRect=new Rect(0,0,Player.barWidth=Player.barWidth+0.02f ,1f);
              Eat.gameObject.GetComponent<tk2dSpriteAnimator>().Play();
              temp1 = Instantiate(Spurting)as GameObject ;
              temp1.gameObject.transform.position = Eat.gameObject.transform.position;
              temp1.particleSystem.Play();
              // The burst object is destroyed after half a second, so repeated catches do not pile
              // up effects.
              Destroy(temp1,0.5f);
        }
	         if (other.gameObject.tag.Equals("gift2"))
        {
            // Each big gift is worth 10 points and adds 0.05 to the bar width.
            score=score+10;
			MusicManager.Instance.playgiftinmusic();
            Destroy(other.gameObject);
            Clip.gameObject.GetComponent<tk2dClippedSprite>().ClipRect=new Rect(0,0,Player.barWidth=Player.barWidth+0.05f ,1f);
            Eat.gameObject.GetComponent<tk2dSpriteAnimator>().Play();
            temp1 = Instantiate(Spurting)as GameObject ;
            temp1.gameObject.transform.position = Eat.gameObject.transform.position;
            temp1.particleSystem.Play();
            Destroy(temp1,0.5f);
        }
    }
    IEnumerator wait()//食欲满满的时间
    {
       
            yield return new WaitForSeconds(10);
            Player.state = 0;//时间到了，Player状态变回0。
        
    }
}
