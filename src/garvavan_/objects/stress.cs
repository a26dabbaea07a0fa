/*
 * Draws a stress bar whose fill grows by progress per second unless wait is set, and once it
 * reaches 1 clears playing on the move object, hides itself and shows fin.
 */
using UnityEngine;

public partial class stress : MonoBehaviour
{
	public Texture2D emptyTex, fullTex;
	public float barDisplay;
	public bool wait;
	public GameObject move, fin;
	public Vector2 pos = new Vector2(20, 40);
	public Vector2 size = new Vector2(60, 20);
	public float progress = 0.000005f;

	void OnGUI()
	{
		// draw the background:
		GUI.BeginGroup(new Rect(pos.x, pos.y, size.x, size.y));
		GUI.Box(new Rect(0,0, size.x,size.y), emptyTex);

		// draw the filled-in part:
		GUI.BeginGroup(new Rect(0, 0, size.x * barDisplay, size.y));
		GUI.Box(new Rect(0,0, size.x,size.y), fullTex);
		GUI.EndGroup();

		GUI.EndGroup();
	}

	void Update()
	{
		// Negative values from subtraction elsewhere are clamped to 0, but there is no upper clamp
		// before the end check.
		if (barDisplay < 0) {
			barDisplay = 0;
		}
		if (!wait) {
			barDisplay += progress * Time.deltaTime;
		}
		if (barDisplay >= 1) {
			move.GetComponent<move> ().playing = false;
			gameObject.SetActive (false);
			fin.SetActive(true);
		}
	}
}
