using UnityEngine;

/// <summary>
/// The fish of prefab "Fish": it rises while the control is pressed and falls otherwise; hitting a
/// stone kills it and ends the game.
/// </summary>
[RequireComponent(typeof(Rigidbody))]
public class Scene4Fish : MonoBehaviour
{
	public float gRiseSpeed = 3f;

	private Scene4Dispatcher gS4Dispatcher;

	private bool gIsPressed;

	private void Awake()
	{
		gS4Dispatcher = Scene4Dispatcher.Instance();
		gS4Dispatcher.OnGameControlPressed = FishPressed;
	}

	private void FishPressed(bool isPressed)
	{
		gIsPressed = isPressed;
	}

	private void Update()
	{
		if(gIsPressed && !Scene4State.Instance.IsDestroy)
		{
			rigidbody.velocity = new Vector3(0, gRiseSpeed, 0);
		}
	}

	private void OnTriggerEnter(Collider collision)
	{
		if(collision.GetComponent<StoneTop>() != null && !Scene4State.Instance.IsDestroy)
		{
			gS4Dispatcher.OnFishDead();
			gS4Dispatcher.OnGameOver();
		}
	}
}
