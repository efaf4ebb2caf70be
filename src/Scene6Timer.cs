using UnityEngine;

public class Scene6Timer : MonoBehaviour
{
    public UILabel timeLabel;

    private Scene6Dispatcher gScene6Dispatcher;

    // Use this for initialization
    void Start()
    {
        gScene6Dispatcher = Scene6Dispatcher.Instance();
    }

    // Update is called once per frame
    void Update()
    {
        // Re-registered every frame, so this label remains the score receiver.
        gScene6Dispatcher.OnScene6SetScore = Scene6ShowTimer;
    }

    void Scene6ShowTimer(string score)
    {
        timeLabel.text = score;
    }
}
