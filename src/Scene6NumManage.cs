/*
 * Holds Scene6's target number and the count of coins thrown. When the dispatcher's OnChangeNum
 * fires, ChangeNum2 zeroes the count and NumCreate picks and shows a new target. NumCreate also
 * reopens both throw buttons and sets Scene6CreateCoin.isClickable back to true.
 */
using UnityEngine;

public class Scene6NumManage : MonoBehaviour {
    private static Scene6NumManage gInstance = null;

    public UILabel numLable;

    private int num;

    private int clickCount;

    private Scene6Dispatcher gScene6Dispatcher;
	
	/// <summary>
	/// Lazy lookup: the first call searches the scene, and later calls reuse the stored result.
	/// </summary>
	public static Scene6NumManage Instance()
	{
		if(gInstance == null)
		{
			gInstance = (Scene6NumManage)FindObjectOfType(typeof(Scene6NumManage));
		}
		
		return gInstance;
	}
	
	public int CoinCount { 
		get { return clickCount; } 
		set { clickCount = value; }     
    }
	
	public int Num { 
		get { return num; } 
		set { num = value; }     
    }

	// Use this for initialization
	void Start () {
        gScene6Dispatcher = Scene6Dispatcher.Instance();
        gScene6Dispatcher.OnChangeNum = ChangeNum2;
	}
	
	// Update is called once per frame
	void Update () {

	}

    void NumCreate()
    {
        numLable.GetComponent<TweenColor>().enabled = false;
        Scene6CreateCoin.isClickable = true;
		GameObject.Find("ImageButtonLeft").GetComponent<UIImageButton>().isEnabled = true;
		GameObject.Find("ImageButtonRight").GetComponent<UIImageButton>().isEnabled = true;
        // The integer overload excludes its upper bound, so the target is 1 to 19.
        num = Random.Range(1,20);
        numLable.text = num.ToString();   
    }

    void ChangeNum2()
    {
        numLable.GetComponent<TweenColor>().enabled = true;
        Scene6CreateCoin.isClickable = false;
        // CoinCount reads and writes this same field.
        clickCount = 0;
        NumCreate();
    }

    public void AddClickedCount()
    {
        clickCount ++;
    }
}
