using UnityEngine;

/// <summary>
/// The main page ("StateChoose"): each stage button sends ChooseScene; an open stage becomes
/// SceneGlobal.CurScene and opens the play screen, whose start button loads the stage's scene.
/// </summary>
public class MainPageController : MonoBehaviour {

	private static MainPageController gInstance;

	// The 12 stage buttons, in stage order.
	public GameObject[] gStages;
	public GameObject gPlayPage;

	private GameObject gPlayPageClone;

	public static MainPageController Instance() {
		if(gInstance == null) {
			gInstance = FindObjectOfType(typeof(MainPageController)) as MainPageController;
		}
		return gInstance;
	}

	void Start () {
		for(int i = 0; i < gStages.Length; i ++) {
			SceneEntity se = SceneGlobal.GetSceneByIndex(i);
			gStages[i].GetComponent<UISprite>().spriteName = SpritesNameCollection.gLockSpriteName["open".Equals(se.Type) ? 0 : 1];
		}
	}

	void ChooseScene (GameObject button) {
		SceneEntity se = SceneGlobal.GetSceneByIndex(System.Array.IndexOf(gStages, button));
		if(!"open".Equals(se.Type)) {
			Debug.Log("Stage " + se.Index + " is " + se.Type);
			return;
		}
		SceneGlobal.CurScene = se;
		if(gPlayPageClone != null) {
			Destroy(gPlayPageClone);
		}
		gPlayPageClone = Instantiate(gPlayPage) as GameObject;
		gPlayPageClone.GetComponentInChildren<PlayScript>().LevelName = se.Name;
	}
}
