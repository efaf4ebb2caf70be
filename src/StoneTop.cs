/*
 * Logs a message whenever a collider enters this object's box trigger.
 */
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class StoneTop : MonoBehaviour
{
	void Start()
	{
		
	}
	
	void Update()
	{
		
	}
	
	void OnTriggerEnter(Collider collision)
	{
		Debug.Log("Stone OnTriggerEnter");
	}
}
