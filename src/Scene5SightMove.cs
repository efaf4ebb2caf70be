/*
 * Moves the object up its local y axis at a random speed chosen once in Start.
 */
using UnityEngine;

public class Scene5SightMove : MonoBehaviour {
   private float mTranslate;
   private int maxSpeed;
   private int minSpeed;
   private float speedControl;
	
	void Start () {
		speedControl = 200.0f;
         maxSpeed = 400;
         minSpeed = 200;
		// The integer Random.Range excludes its max, so 200..399 divided by 200 gives 1.0 to 1.995
		// units per second.
		mTranslate = Random.Range(minSpeed,maxSpeed) / speedControl;
	}
	
	void Update () {
		transform.Translate(new Vector3(0,mTranslate,0) * Time.deltaTime); 
	}
}
