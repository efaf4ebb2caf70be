using UnityEngine;

public class TestC : MonoBehaviour {

	private GameObject[] wuti;
	// Use this for initialization
	void Start () {
		// Only active objects tagged "joke" are found; order is not guaranteed, so index 1 may
		// vary between runs.
		wuti = GameObject.FindGameObjectsWithTag("joke");
		Debug.Log(wuti[0].name);
		Debug.Log(wuti[1].name);
		Debug.Log(wuti[2].name);
		Debug.Log(wuti[3].name);
		ShowOnly(1);
	}

	void ShowOnly(int index)
	{
		for (int i=0;i<wuti.Length;i++)
		{
			wuti[i].SetActive(false);
		}
		// Deactivate all first so re-enabling the chosen index leaves exactly one visible.
		wuti[index].SetActive(true);
	}
	// Update is called once per frame
	void Update () {
	
	}
}
