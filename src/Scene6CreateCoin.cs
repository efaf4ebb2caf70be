/*
 * Throws a coin from the left or right side when the dispatcher's button callbacks fire, and
 * counts each throw in Scene6NumManage. Each throw disables the button just used and enables the
 * other, so the player must alternate sides. The static isClickable, set by Scene6NumManage, gates
 * both throws.
 */
using UnityEngine;

public class Scene6CreateCoin : MonoBehaviour {
    /// <summary>
    /// Static so that Scene6NumManage can switch throwing on and off without holding a reference.
    /// </summary>
    public static bool isClickable = true;
    public GameObject gLeftCoin;
    public GameObject gRightCoin;


    private Scene6Dispatcher gScene6Dispatcher;
    private Scene6NumManage gScene6NumManage;
	// Use this for initialization
	void Start () {
        gScene6Dispatcher = Scene6Dispatcher.Instance();
        gScene6NumManage = Scene6NumManage.Instance();

        // Assigning with = replaces any earlier handlers on the shared dispatcher.
        gScene6Dispatcher.OnButtonClicked1 = CreateCoin1;
        gScene6Dispatcher.OnButtonClicked2 = CreateCoin2;
	}
	
    public void CreateCoin1()
    {
        if (isClickable)
        {
            // Left coins start at x = -4, y = -4; right coins mirror them at x = 4.
            Instantiate(gLeftCoin, new Vector3(-4f, -4f, 1f),transform.rotation);
			gScene6NumManage.AddClickedCount();
			GameObject.Find("ImageButtonLeft").GetComponent<UIImageButton>().isEnabled = false;
			GameObject.Find("ImageButtonRight").GetComponent<UIImageButton>().isEnabled = true;
        }
		
    }
    public void CreateCoin2()
    {
        if (isClickable) {

            Instantiate(gRightCoin, new Vector3(4f, -4f, 1f), transform.rotation);
			gScene6NumManage.AddClickedCount();
			GameObject.Find("ImageButtonRight").GetComponent<UIImageButton>().isEnabled = false;
			GameObject.Find("ImageButtonLeft").GetComponent<UIImageButton>().isEnabled = true;
        }
    }
}
