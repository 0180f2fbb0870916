using UnityEngine;

public class helping_help : MonoBehaviour {

	float native_width = 1280;  
	float native_height = 800;  

	public  Texture pbpb,pbbg;
	bool help_show1, help_show2;
	public Texture haath, haath2;
	float time_hi_time,hand_height=550;
	Animator anim;
	public GameObject ball;
	Vector3 dir;
	bool shot_hit;
	public GUIStyle ls,ts;

	// Use this for initialization
	void Start () 
	{
		anim = gameObject.GetComponent("Animator") as Animator;
		help_show1 = true;
		dir = Camera.main.transform.forward;
	}
	
	// Update is called once per frame
	void Update () 
	{
		// shot_hit makes the force apply once, the first frame the animator value reaches 1.
		if (anim.GetFloat("value") >= 1 && !shot_hit) 
		{
			shot_hit=true;
			ball.GetComponent<Rigidbody>().AddForce((dir.x*8000),5000,(dir.z*8000));
		}
	}
	
	void OnGUI() 
	{
		//SCALE----
		var rx = Screen.width / native_width;  
		var ry = Screen.height / native_height;  
		GUI.matrix = Matrix4x4.TRS(new Vector3(0,0,0), Quaternion.identity, new Vector3(rx, ry, 1));
		//----SCALE

		GUI.Label(new Rect(0, 0, 1280, 100), "HOW TO PLAY...",ls);
		
		// Dividing by 4 makes the first hint last 4 seconds before the swipe hint starts. OnGUI also
		// runs for layout and input events, so time moves on only in the frame's Repaint pass.
		if(Event.current.type == EventType.Repaint)
			time_hi_time += Time.deltaTime/4;
		if(time_hi_time >= 1 && help_show1)
		{
			help_show1=false;
			help_show2=true;
			time_hi_time=0;
		}
		// The hand starts moving after a 2 s pause, descending 250 units per second from 550 to
		// 200, about 1.4 s.
		if(time_hi_time >= 0.5f && help_show2 && Event.current.type == EventType.Repaint)
		{
			if(hand_height<=200)
			{
				help_show2=false;
				anim.SetBool("shot",true);
				anim.SetBool("idle",false);
			}
			hand_height -= Time.deltaTime*250;
		}
		
		if(help_show1)
		{
			GUI.DrawTexture(new Rect(750, 550, haath.width,haath.height), haath);
			GUI.Label(new Rect(950, 550, 1280, 100), "KEEP TAP ANYWHERE\nFOR POWER UP...",ts);
		}
		if(help_show2)
		{
			GUI.DrawTexture(new Rect(750, hand_height, haath2.width,haath2.height), haath2);
			GUI.Label(new Rect(950, 550, 1280, 100), "SWIPE UP TO\nPLAY SHOT...",ts);
			
			GUI.DrawTexture(new Rect(1250, 270,  59,338),pbbg);
			// Negative height draws the bar upward from y 592; the fill grows with time_hi_time
			// until the swipe hint ends.
			GUI.DrawTexture(new Rect(1250, 592,  57,-(248.52942f*time_hi_time)),pbpb);
		}

	}
}
