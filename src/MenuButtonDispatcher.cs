using UnityEngine;

/// <summary>
/// Home and restart for the in-game and result screens; made on first use in each scene.
/// </summary>
public class MenuButtonDispatcher : MonoBehaviour {

	private static MenuButtonDispatcher gInstance;

	public static MenuButtonDispatcher Instance() {
		if(gInstance == null) {
			gInstance = new GameObject("MenuButtonDispatcher").AddComponent<MenuButtonDispatcher>();
		}
		return gInstance;
	}

	/* 返回主菜单 */
	public void OnReturnClicked() {
		AdManager.HideBanner();
		Application.LoadLevel("StateChoose");
	}

	/* 重新开始当前关卡: each stage's scene is named by its DB name */
	public void OnRestartClicked() {
		Application.LoadLevel(SceneGlobal.CurScene.Name);
	}
}
