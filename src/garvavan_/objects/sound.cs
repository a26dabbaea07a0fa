/*
 * Plays one of four clips on the object's audio source, each method replacing the current clip so
 * a new call cuts off any sound already playing.
 */
using UnityEngine;

public partial class sound : MonoBehaviour
{
	public AudioClip perro, agua, sillon, puerta;

	
	// Use this for initialization
	void Start()
	{
		
	}
	
	// Update is called once per frame
	void Update()
	{
		
	}

	public void perroSound()
	{
		GetComponent<AudioSource> ().clip = perro;
		GetComponent<AudioSource> ().Play ();
	}

	public void aguaSound()
	{
		GetComponent<AudioSource> ().clip = agua;
		GetComponent<AudioSource> ().Play ();
	}

	public void sillonSound()
	{
		GetComponent<AudioSource> ().clip = sillon;
		GetComponent<AudioSource> ().Play ();
	}

	public void puertaSound()
	{
		GetComponent<AudioSource> ().clip = puerta;
		GetComponent<AudioSource> ().Play ();
	}
}
