/*
 * Failure tip for a level. Start shows the sprite for the 1-based Index, which must be set
 * beforehand. FailTipRestart pays for a replay through StoreLogic.Replay.
 */
using UnityEngine;

public class StateFailedTips : MonoBehaviour {
	public UISprite sprite;
	
	private int gIndex;
	
	private MenuButtonDispatcher gMenuButtonDispatcher;
	
	private GameObject gCoinDecide1;
	
	private string[] spriteName = new string[] {
		"sprite_lose_scene1",
		"",
		"sprite_lose_scene3",
		"sprite_lose_scene4",
		"sprite_lose_scene5",
		"sprite_lose_scene6",
		"",
		"sprite_lose_scene8",
		"",
		"sprite_lose_scene10",
		"sprite_lose_scene11",
		"",
	};
	
	public int Index {
		get { return gIndex; }
		set { gIndex = value; }
	}
	
	void Start () {
		gMenuButtonDispatcher = MenuButtonDispatcher.Instance();
		gCoinDecide1 = Resources.Load("Prefab/Common/CoinFailTips") as GameObject;
		
		sprite.spriteName = spriteName[gIndex-1];
	}
	
	/// <summary>
	/// Blocks a second charge while a paid restart is pending. It is set back to true on failure so
	/// the player can try again after the dialog.
	/// </summary>
	private bool flag = true;
	
	public void FailTipRestart() {
		if(flag){
			flag = false;
			string choice = StoreLogic.Replay();
			if("购买成功".Equals(choice)) {
				GameObject tmpObject = Instantiate(gCoinDecide1) as GameObject;
				Destroy(tmpObject, 1.0F);
				// The restart runs as the 1.0 s coin tip is destroyed.
				Invoke("RestartGame",1.0f);
			}else{
				Debug.Log("playAgain FAILED");
				Instantiate(Resources.Load("Prefab/Dialog/UnEnoughCoinDialog"));
				flag = true;
			}
		}
	}
	
	void RestartGame()
	{
		gMenuButtonDispatcher.OnRestartClicked();
	}
}
