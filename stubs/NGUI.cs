// Stand-in for NGUI, the game's screen toolkit: the widgets draw nothing, they hold their state.
// The host delivers clicks and presses as messages (OnClick, OnPress).
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text = string.Empty;
}

public class UISprite : MonoBehaviour
{
	public string spriteName = string.Empty;
}

public class UISlider : MonoBehaviour
{
	public float value;
}

public class UIPanel : MonoBehaviour
{
}

public class UIButton : MonoBehaviour
{
	public bool isEnabled = true;
}

public class UIImageButton : MonoBehaviour
{
	public bool isEnabled = true;
}

public class TweenScale : MonoBehaviour
{
}

public class TweenColor : MonoBehaviour
{
}

// A click sends functionName, with the clicked object, to target.
public class UIButtonMessage : MonoBehaviour
{
	public GameObject target;
	public string functionName;

	void OnClick()
	{
		target.SendMessage(functionName, gameObject);
	}
}
