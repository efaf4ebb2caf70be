/*
 * Forwards Unity trigger entries on this object to TriggerEvent subscribers, passing this
 * GameObject as sender so one handler can tell objects apart.
 */
using UnityEngine;

public class Scene4CollisionEventDispatcher : MonoBehaviour {

	public delegate void OnCollisionEventDelegate(Collision collision);

	public delegate void OnTriggerEventDelegate (GameObject sender, Collider other);
	public event OnTriggerEventDelegate TriggerEvent;

	public void OnTriggerEnter (Collider collision)
	{
		if (TriggerEvent != null) 
		{
			TriggerEvent(this.gameObject, collision);
		}
	}
}
