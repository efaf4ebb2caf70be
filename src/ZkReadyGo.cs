/*
 * One second after start, hides the Ready object and shows the Go object.
 */
using UnityEngine;
using ZkScript.Article3;

public class ZkReadyGo : MonoBehaviour {
	
	
	public GameObject gReady;
	
	public GameObject gGo;
	
	
	
	private void  ZkReadyGoChange()
	{
		gReady.SetActive(false);
		gGo.SetActive(true);
	}
	
	private void  Start()
	{
		Invoke("ZkReadyGoChange",1f);
	}

	// Update is called once per frame
	void Update () {
	
	
	}
}
