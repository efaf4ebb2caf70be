/*
 * Builds a looping ground strip from two copies of gRock placed 9.94 apart under this object. This
 * object then slides left and snaps back to zero after 9.94 units.
 */
using UnityEngine;

public class RockScroll : MonoBehaviour
{
	/// <summary>
	/// 这个背景
	/// </summary>
	public GameObject gRock;


	/// <summary>
	/// 滚动速度
	/// </summary>
	public float Speed;

	/// <summary>
	/// 位移控制量
	/// </summary>
	private float mOffset;

	/// <summary>
	/// Transform
	/// </summary>
	private Transform mTransform;

	protected void Awake()
	{
		mTransform = transform;
		
		GameObject rock1 = (GameObject)Instantiate(gRock);
	    rock1.transform.parent = mTransform;
		
		rock1.transform.localPosition = new Vector3(0, -4.193402f, 10);
			
		
		GameObject rock2 = (GameObject)Instantiate(gRock);
		
	    rock2.transform.parent = mTransform;
	
		rock2.transform.localPosition = new Vector3(9.940f, -4.193402f, 10);
		
	}

	protected void Update()
	{
		if(!Scene4State.Instance.IsDestroy){
			
			mOffset -= Time.deltaTime * Speed;
			
			
		}
	
		// At an offset of -9.94 the second copy sits where the first one began, so the jump back
		// to zero is not visible.
		if(mOffset <= -9.94f)
		{
			mOffset =0;
		}

		mTransform.localPosition = new Vector3(mOffset, 0);
	}
}
