/*
 * Marks a task as done: while a collider overlaps, one press of joystick button 1 plays the clip,
 * lowers the stress bar by 0.3, sets place[Splace] to 1 on the camera script and swaps preset for
 * later.
 */
using UnityEngine;

public partial class collision : MonoBehaviour
{
	public GameObject stressBar, asd, achie, preset, later, actionButton;
	public AudioClip clip;
	public int Splace;
	bool active, ended;

	

	// Use this for initialization
	void Start()
	{
	}

	public void sound()
	{
		stressBar.GetComponent<AudioSource> ().clip = clip;
		stressBar.GetComponent<AudioSource> ().Play ();
	}
	
	// Update is called once per frame
	void Update()
	{
		if (active && !ended)
		{
			
			if (Input.GetKeyDown("joystick button 1"))
			{
				sound ();
				Debug.Log ("Hola");
				asd.GetComponent<stress> ().barDisplay -= 0.3f;
				achie.GetComponent<camera> ().place[Splace] = 1;
				preset.SetActive (false);
				later.SetActive (true);
				// Makes the task one-shot, so later presses do nothing.
				ended = true;
			}
		}
	}

	void OnTriggerEnter2D(Collider2D other)
	{
		actionButton.SetActive(true);
		active = true;
	}

	void OnTriggerExit2D(Collider2D other)
	{
		actionButton.SetActive(false);
		active = false;
	}

}
