/*
 * Scrolls one background piece left at StantardSpeed units per second, freezes it while the round
 * is ending, and destroys it once it passes x = -6.4 or the game is over.
 */
using UnityEngine;

/// <summary>
/// 滚动的背景帖图
/// </summary>
public class RockBottom : MonoBehaviour
{
	/// <summary>
	/// 移动速度
	/// </summary>
	public float StantardSpeed;

	/// <summary>
	/// Transform
	/// </summary>
	private Transform mTransform;
	
	/// <summary>
	/// 移动方向
	/// </summary>
	readonly Vector3 mDirection = Vector3.left;

	protected void Awake()
	{
		mTransform = transform;
	}

	protected void Update()
	{
		// Between IsDestroy and IsGameOver being set, the piece stays still; once IsGameOver is
		// set, the next branch removes it.
		if(!Scene4State.Instance.IsGameOver&&Scene4State.Instance.IsDestroy){
			
			StantardSpeed = 0;
			
		}
		else if(mTransform.position.x < -6.4f||Scene4State.Instance.IsGameOver)
		{
			Destroy(gameObject);
			return;
		}
	
		Vector3 sceneMovement = mTransform.localPosition + 
			mDirection * StantardSpeed * Time.deltaTime;
		mTransform.localPosition = sceneMovement;
	}
}
