/*
 * Drives one pest sprite inside a box whose edges come from the objects named wallTop, wallBottom,
 * wallLeft and wallRight. Petsts1 crawls along its own facing and turns by a random angle when it
 * touches an edge. Petsts2 and Petsts3 fly sideways, tilting at any edge and flipping horizontally
 * at the side walls. Each frame picks a new random speed, moves the pest, then clamps its position
 * into the box. While audio is enabled, a cue repeats at intervals when time runs at normal speed,
 * and all effects stop otherwise.
 */
using UnityEngine;

public class ZkPestsController : MonoBehaviour {
	
	/// <summary>
	/// The fly.
	/// </summary>
	public AudioClip fly;
	/// <summary>
	/// The roach.
	/// </summary>
	public AudioClip roach;
	public enum E_Petsts
	{
		Petsts1,
		Petsts2,
		Petsts3
	}
	public E_Petsts gPetstKind;
	
	Vector3 gTop;
	Vector3 gBottom;
	Vector3 gLeft;
	Vector3 gRight;
	float time1 ;
	float time2;
	private float speed ;	
	private float rotation;
	private Transform mTransform;
	
	
	private AudioManager gAudioManager;
	
	// Use this for initialization
	void Start () {
		
		gAudioManager = AudioManager.Instance;
		
		gTop = GameObject.Find("wallTop").transform.position;
		gBottom = GameObject.Find("wallBottom").transform.position;
		gLeft = GameObject.Find("wallLeft").transform.position;
		gRight = GameObject.Find("wallRight").transform.position;
		mTransform = transform;
		
		// Setting time1 five seconds back lets the first cue play almost at once instead of after
		// a full interval.
		time1 = Time.time - 5f;
		time2 = Time.time - 4f;
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if(gPetstKind==E_Petsts.Petsts1)
		{
			
			ZkPestsRotate1();
			
			ZkPestsMove1();
			if(PrefsUtils.IsPlayAudio())
			{
				// Any time scale other than 1, such as a pause at 0, stops the sound instead of
				// playing it.
				if(Time.timeScale==1)
				{
					if(Time.time - time1 > 5 )
					{
						gAudioManager.PlaySFX2(roach,0);
						time1 = Time.time;
					}
				}
				else
				{
					gAudioManager.StopSFX();
				}
			}
			
		}
		else if(gPetstKind==E_Petsts.Petsts2||gPetstKind==E_Petsts.Petsts3)
		{
			
			ZkPestsRotate2();
			
			ZkPestsMove2();
			if(PrefsUtils.IsPlayAudio())
			{
				
				if(Time.timeScale==1)
				{
					// Fliers reuse time1, but with a four-second interval.
					if(Time.time - time1 > 4 )
					{
						gAudioManager.PlaySFX2(fly,0);
						time1 = Time.time;
					}
				}
				else
				{
					gAudioManager.StopSFX();
				}
			}
		}
		
	
	
	}

	public  void ZkPestsMove1()		
	{		
	
		// A speed of 0.5 to 2.99: Range(50,300) returns an int from 50 to 299, divided by 100.
		this.speed = UnityEngine.Random.Range(50,300)/100f;		
		
		
		Vector3 pos = mTransform.localPosition + -mTransform.right * speed * Time.deltaTime;		
		// Example: with gLeft.x at -5 and pos.x at -5.02, x becomes exactly -5.
		if(pos.x <= gLeft.x)		
		{			
			 pos = new Vector3(gLeft.x, pos.y ,pos.z);		
		}		
		if(pos.x >= gRight.x)		
		{			
			pos = new Vector3(gRight.x, pos.y, pos.z);		
		}		
		if(pos.y >= gTop.y)		
		{			
			pos = new Vector3(pos.x,gTop.y, pos.z);		
		}		
		if(pos.y <= gBottom.y)		
		{			
			pos= new Vector3(pos.x, gBottom.y, pos.z);		
		}		
		mTransform.position = pos;	
		
	}
	
	public  void ZkPestsRotate1()	
	{	
	
		// Move1 clamps the pest exactly onto the edge, so these inclusive tests catch it on the
		// next frame. It keeps turning until a rotation carries it off the edge.
		if(mTransform.position.x <= gLeft.x || mTransform.position.x >= gRight.x || mTransform.position.y >= gTop.y || mTransform.position.y <= gBottom.y)		
		{			
			// The integer Range gives 0 to 359 degrees, which is added to the current rotation.
			rotation = UnityEngine.Random.Range(0,360);		
			mTransform.Rotate(new Vector3(0f,0f,rotation));	
		}
	
	}
	
	public void ZkPestsMove2()		
	{		
		
		this.speed = UnityEngine.Random.Range(50,300)/100f;		
		
	
	
		// The sign of scale.x sets the direction, so flipping the scale in ZkPestsRotate2 reverses
		// a flier's horizontal movement.
		Vector3 pos = mTransform.localPosition + -mTransform.right * mTransform.localScale.x * this.speed * Time.deltaTime;
		
		if(pos.x <= gLeft.x)		
		{			
			pos = new Vector3(gLeft.x, pos.y ,pos.z);		
		}		
		if(pos.x >= gRight.x)		
		{			
			pos = new Vector3(gRight.x, pos.y, pos.z);		
		}		
		if(pos.y >= gTop.y)		
		{			
			pos = new Vector3(pos.x, gTop.y, pos.z);		
		}		
		if(pos.y <= gBottom.y)		
		{			
			pos= new Vector3(pos.x, gBottom.y, pos.z);		
		}		
		mTransform.position = pos;	
		
	}
	
	public void ZkPestsRotate2()			
	{	
		
		float maxRadio = 18;
		float minRadio = -30;
		
		if(mTransform.position.x <= gLeft.x )		
		{	
			
			// This tilt replaces the rotation outright and falls between -30 and 18 degrees.
			rotation = UnityEngine.Random.Range(minRadio,maxRadio);	
			mTransform.rotation = Quaternion.Euler(new Vector3(0f,0f,rotation));			
			// Flipping scale.x reverses the move direction: at scale.x -1 the step is along
			// +right, carrying the flier away from the side wall. The y and z scale are reset to
			// 1.
			this.mTransform.localScale = new Vector3(-mTransform.localScale.x,1,1);		
		}		

		
		if(mTransform.position.x >= gRight.x)		
		{		
			rotation = UnityEngine.Random.Range(minRadio,maxRadio);				
			mTransform.rotation = Quaternion.Euler(new Vector3(0f,0f,rotation));	
			this.mTransform.localScale = new Vector3(-mTransform.localScale.x,1,1);			
		}		
		
		
		if(mTransform.position.y >= gTop.y)		
		{			
			rotation = UnityEngine.Random.Range(minRadio,maxRadio);	
			
			
			mTransform.rotation = Quaternion.Euler(new Vector3(0f,0f,rotation));
		}		
		if(mTransform.position.y <= gBottom.y)		
		{		
			rotation = UnityEngine.Random.Range(minRadio,maxRadio);	
			mTransform.rotation = Quaternion.Euler(new Vector3(0f,0f,rotation));
		}	
		
	}
	
}
