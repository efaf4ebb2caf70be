/*
 * Spawns a gStone every 3.5 seconds, starting after one second, unless the round is already
 * ending. Each one appears at this object's x, at a random height between -1.5 and 2.5, with z set
 * to 0.
 */
using UnityEngine;

public class StoneScroll : MonoBehaviour
{
	public GameObject gStone;
	

	private Transform mTransform;

	protected void Awake()
	{
		mTransform = transform;		
		if(!Scene4State.Instance.IsDestroy){
			
			InvokeRepeating("CreateObstacles",1f,3.5f);
			
		}else
		{
			
			CancelInvoke("CreateObstacles");
		}
	}

	/// <summary>
	/// 创建卡机环境方法
	/// </summary>
	private void CreateObstacles()
	{
		// 在垂直方向上去一个随机数		
		float random = Random.Range(-1.5f, 2.5f);
		Vector3 pos = new Vector3(mTransform.position.x,random);
		Instantiate(gStone, pos, Quaternion.identity);
	}
}
