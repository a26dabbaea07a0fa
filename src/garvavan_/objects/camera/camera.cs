/*
 * Shows end-of-game results on three pages, each mapping three of the nine place flags onto the
 * yes or no sprite of the three list objects, with any nonzero flag counting as yes. endGame
 * freezes the move component and shows page one, and endGame2 and endGame3 each hide the previous
 * page and show the next. winner switches the camara audio source to the won clip and shows win.
 */
using UnityEngine;

public partial class camera:MonoBehaviour
{
	public GameObject first, second, third, game, qwe, camara, win;
	public GameObject[] list;
	/// <summary>
	/// Index i is shown on page i / 3 in slot i % 3; for example, place[4] sets the middle sprite
	/// of the second page.
	/// </summary>
	public int[] place = new int[9];
	public Sprite yes, no;
	public AudioClip won;
	
	public void endGame2()
	{
		
		first.SetActive (false);
		second.SetActive (true);

		int j = 0;
		for (int i = 3; i < 6; i++)
		{
			if (j == 0)
			{
				list [0].SetActive (false);
				list [1].SetActive (false);
				list [2].SetActive (false);
			}
			if (place [i] != 0) {
				list [j].GetComponent<SpriteRenderer> ().sprite = yes;
			} else {
				list [j].GetComponent<SpriteRenderer> ().sprite = no;
			}
			list [j].SetActive (true);
			j++;


		}
	}


	public void endGame3()
	{
		
		second.SetActive (false);
		third.SetActive (true);
		int j = 0;
		for (int i = 6; i < 9; i++)
		{
			if (j == 0)
			{
				list [0].SetActive (false);
				list [1].SetActive (false);
				list [2].SetActive (false);
			}
			if (place [i] != 0) {
				list [j].GetComponent<SpriteRenderer> ().sprite = yes;
			} else {
				list [j].GetComponent<SpriteRenderer> ().sprite = no;
			}
			list [j].SetActive (true);
			j++;


		}
	}

	public void endGame()
	{
		first.SetActive (true);
		int j = 0;
		game.GetComponent<move>().playing = false;
		for (int i = 0; i < 3; i++)
		{		
			if (j == 0)
			{				
				list [0].SetActive (false);
				list [1].SetActive (false);
				list [2].SetActive (false);
			}
			if (place [i] != 0) {
				list [j].GetComponent<SpriteRenderer> ().sprite = yes;
			} else {
				list [j].GetComponent<SpriteRenderer> ().sprite = no;
			}
			list [j].SetActive (true);
			j++;


		}
	}

	public void winner()
	{
		qwe.SetActive (false);
		camara.GetComponent<AudioSource> ().Stop ();
		camara.GetComponent<AudioSource> ().clip = won;
		camara.GetComponent<AudioSource> ().Play ();
		win.SetActive (true);
	}

}
