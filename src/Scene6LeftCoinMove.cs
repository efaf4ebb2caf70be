/*
 * Launches a left coin with a fixed velocity once in Start and destroys it after it falls below y
 * = -6.
 */
using UnityEngine;

public class Scene6LeftCoinMove : MonoBehaviour
{
    void Start () {
       LeftCoin();
    }

    // Update is called once per frame
    void Update () {
        DestroyCoin();
    }

    void LeftCoin()
    {
        // The local direction is turned into world space, so the object's rotation at spawn
        // decides the arc.
        gameObject.rigidbody.velocity = gameObject.transform.TransformDirection(new Vector3(3.7f,7.1f,0.85f));
    }

    void DestroyCoin()
    {
        if (gameObject.transform.position.y < -6){
            Destroy(gameObject);
        }
    }
}
