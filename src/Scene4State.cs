/*
 * Holds the score and the destroy and game-over flags shared by scene 4. Instance never searches
 * the scene: while mInstance is unset, it creates a GameObject named _GameState carrying this
 * component.
 */
using UnityEngine;

public class Scene4State : MonoBehaviour {

	public static Scene4State mInstance;

	public bool IsDestroy = false;
	public bool IsGameOver = false;

	private int gScore;
	public static Scene4State Instance
	{
		get
		{
			if (mInstance == null)
			{
				GameObject go = new GameObject();
				go.name = "_GameState";
				mInstance = go.AddComponent<Scene4State>();
			}
			return mInstance;
		}
	}


	public int Score
	{
		get
		{
			return gScore;
		}
		set
		{
			gScore = value;
		}
	}
}
