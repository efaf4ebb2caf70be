using UnityEngine;

/// <summary>
/// Sends a control's press state to Scene4Dispatcher.
/// </summary>
public class Scene4OnClick : MonoBehaviour 
{
	Scene4Dispatcher gS4Dispatcher;
	// Use this for initialization
	void Start () 
	{
		gS4Dispatcher = Scene4Dispatcher.Instance ();
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	void OnClick()
	{
	}
	/// <summary>
	/// A Scene4Dispatcher must be in the scene and a press listener must be set before the first
	/// press.
	/// </summary>
	void OnPress(bool isPressed)
	{
		gS4Dispatcher.OnGameControlPressed (isPressed);
	}
}
