/*
 * Sends a click on this object to Scene6Dispatcher's second button callback, which
 * Scene6CreateCoin sets to CreateCoin2.
 */
using UnityEngine;

public class Scene6CoinButton2Clicked : MonoBehaviour
{
    private Scene6Dispatcher gScene6Dispatcher;


    void OnClick()
    {
        gScene6Dispatcher = Scene6Dispatcher.Instance();

        gScene6Dispatcher.OnButtonClicked2();
    }
}
