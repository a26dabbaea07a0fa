using UnityEngine;

public partial class animations : MonoBehaviour
{
	public GameObject[] game;

	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update()
	{
		
	}

	public void init()
	{
		// Pauses the stress bar before hiding it, so it cannot fill while hidden.
		game[2].GetComponent<stress>().wait = true;
		game[2].SetActive(false);
	}

	public void start()
	{
		gameObject.SetActive(false);
		for (int i = 0; i < 3; i++)
		{
			game[i].SetActive(true);
		}
		// The bar starts filling only after all three objects are shown.
		game[2].GetComponent<stress>().wait = false;
		game[2].SetActive(true);
	}
}
