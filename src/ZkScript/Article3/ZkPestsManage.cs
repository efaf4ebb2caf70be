/*
 * Runs a pest-killing round driven by ZkDc callbacks. The start callback spawns one to twelve
 * random pests and starts timing. Each kill callback plays the death clip on the oldest living
 * pest and removes it shortly after. Killing the last pest ends timing; one more kill call after
 * that reports through the press-out handler if it comes within half a second, then locks input
 * until the next start.
 */
using UnityEngine;
using System.Collections.Generic;
using ZkScript.Article3;

namespace ZkScript.Article3 
{
	public class ZkPestsManage : MonoBehaviour {
		
		public GameObject[] gPests;
		public Transform[] gInsertPoint ;
		
		private ZkDc gDc;

		private int gPestsCount;
		
		private float gRecordTime;
		
		private bool gKillComplete;
		
		private bool gGameStart;
		
		
		
		private List<GameObject> gPetstsList = new List<GameObject>();
		
		
		private AudioManager gAudioManager;
		
		private bool  gIsLock = true;
		
		
		// Use this for initialization
		void Start () {
			
			gAudioManager = AudioManager.Instance;
			
			gDc = ZkDc.Instance();
			gDc.KillPestsHandler = new ZkDc.KillPestsDelegate(ZkPestsManageKill);
			gDc.StartGameHandler = new ZkDc.Aticle3Delegate(ZkPestsManageCreate);
		}
		
		private  void ZkPestsManageCreate()
		{
			gRecordTime = Time.time ;
			
			gKillComplete = false;
			
			gIsLock = false;
			// Integer Range excludes the top value, so i is 1 to 12. pointIndex needs at least
			// five insert points and pestIndex needs three pest prefabs.
			int i = Random.Range(1,13);
			float rotation = 0;
			gPestsCount = i;
			for(int j=0;j<i;j++)
			{
				
				int pestIndex = UnityEngine.Random.Range(0,3);
				int pointIndex = UnityEngine.Random.Range(0,5);
				
				GameObject obj ;
				
				if(pestIndex == 0)
				{
					
					
					rotation = UnityEngine.Random.Range(0f,360f);
					
					obj = (GameObject)GameObject.Instantiate
						(
							gPests[pestIndex],
							gInsertPoint[pointIndex].position,
							Quaternion.Euler(new Vector3(0f,0f,rotation))
						);
					
					
				}
				else
				{
					
					int flip = UnityEngine.Random.Range(0,100);
					
					rotation = UnityEngine.Random.Range(-30f,15f);
					
					
					obj = (GameObject)GameObject.Instantiate
						(
							gPests[pestIndex],
							gInsertPoint[pointIndex].position,
							Quaternion.Euler(new Vector3(0f,0f,rotation))
						);
					// About half of the non-zero kinds start with scale.x -1, which makes
					// ZkPestsController move them the other way.
					if(flip %2 ==0)
					{
					 obj.transform.localScale = new Vector3(-1,1,1);

					}
					
				}
				
				gPetstsList.Add(obj);
			
				
			}
			
				gDc.Aticle3StartTimingHandler();
			
		}
		
		
		private void ZkPestsManageKill()
		{
			
			if(gIsLock)
			{
				return;
			}
			
			
			if(!gKillComplete)
			{
				
				// Example: with 3 spawned and 2 left, the index is 1 until the first corpse's
				// delayed destroy runs, and 0 after it; both point at the same pest.
				if(gPestsCount >0)
				{
					
					// The oldest living pest: the ones killed before it wait for their delayed destroy.
					tk2dSpriteAnimator animator =  gPetstsList[gPetstsList.Count - gPestsCount].GetComponentInChildren<tk2dSpriteAnimator>();
					
					if(animator != null)
					{
						string moveClip = animator.DefaultClip.name;

						string deadClip = moveClip.Replace("move","dead");
						
						animator.Play(deadClip);
					}
					
	
					gPestsCount--;
					
					
					if(gPestsCount == 0)
					{
						gDc.Aticle3EndTimingHandler();
						gRecordTime = Time.time;
						gKillComplete = true;
						gAudioManager.StopSFX();
					}
					
					// Each delayed destroy removes only the head of the list, which is always the
					// pest that died longest ago.
					Invoke("ZkPestsDestroy",0.1f);
				}
				
				
			
			}else
			{
			
				if(Time.time - gRecordTime <= 0.5f)
				{
					gDc.Aticle3PressOutHandler();
				}
				
				gIsLock = true;
				
			}
		}
		
		private void ZkPestsDestroy()
		{
			if(gPetstsList.Count>0)
			{
				Destroy(gPetstsList[0]);
				gPetstsList.RemoveAt(0);
			}
		}
		
		// Update is called once per frame
		void Update () {
			
		}
	}
	
}
