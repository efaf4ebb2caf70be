using UnityEngine;

public class Scene6RightCoinMove : MonoBehaviour {
   
	// Use this for initialization
	void Start () {
        RightCoin();
	}
	
	// Update is called once per frame
	void Update () {
        DestroyCoin();
    }

    void RightCoin()
    {
        // Mirror of the left coin: launched up and toward the left.
        gameObject.rigidbody.velocity = gameObject.transform.TransformDirection(new Vector3(-3.7f, 7.1f, 0.9f));
    }

    void DestroyCoin()
    {
        if (gameObject.transform.position.y < -6)
        {
            Destroy(gameObject);
        }
    }
}
