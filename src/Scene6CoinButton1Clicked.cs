using UnityEngine;

public class Scene6CoinButton1Clicked : MonoBehaviour
{
    private Scene6Dispatcher gInstance;

    /// <summary>
    /// The dispatcher is looked up on every click, so it need not exist when this object is
    /// created.
    /// </summary>
    void OnClick()
    {
        gInstance = Scene6Dispatcher.Instance();

        gInstance.OnButtonClicked1();
    }
}
