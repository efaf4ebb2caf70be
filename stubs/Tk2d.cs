// Stand-in for 2D Toolkit (tk2d): sprites, animators and bars draw nothing, they hold their state.
using UnityEngine;

public class tk2dSprite : MonoBehaviour
{
	public string spriteName = string.Empty;
	public void SetSprite(string name) { spriteName = name; }
}

public class tk2dSpriteAnimationClip
{
	public string name;
}

public class tk2dSpriteAnimator : MonoBehaviour
{
	public tk2dSpriteAnimationClip DefaultClip;
	public string playing;

	public void Play() { Play(DefaultClip.name); }
	public void Play(string name) { playing = name; }
	public void Stop() { playing = null; }
}

public class tk2dUIProgressBar : MonoBehaviour
{
	public float Value;
}

public class tk2dUIScrollbar : MonoBehaviour
{
	public float Value;
}
