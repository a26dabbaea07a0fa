/*
 * Moves the object in one of four directions chosen from the joystick and tells the Animator which
 * one, or 10 when both axes are zero.
 */
using UnityEngine;

public partial class move : MonoBehaviour
{
	public float velocity;
	public bool playing = true;
	/// <summary>
	/// The order is up, down, left, right, and the index doubles as the Animator's direction value.
	/// </summary>
	Vector2[] directions = new Vector2[4];
	
	// Use this for initialization
	void Start()
	{		
		directions [0] = new Vector2 (0, 1);
		directions [1] = new Vector2 (0, -1);
		directions [2] = new Vector2 (-1, 0);
		directions [3] = new Vector2 (1, 0);

		for (int i = 0; i < 4; i++) {
			directions [i].Normalize ();
		}
	}

	// Update is called once per frame
	void Update()
	{
		if (playing) {	
			if (Input.GetAxis ("Vertical") == 0 && Input.GetAxis ("Horizontal") == 0) {
				GetComponent<Animator> ().SetInteger ("direction", 10);

			} else {
				Vector2 joystickAxis = new Vector2 (Input.GetAxis ("Horizontal"), Input.GetAxis ("Vertical"));

				joystickAxis.Normalize ();

				// Picks the nearest of the four unit directions; for input (0.8, 0.6), right is at
				// about 0.63 and up at about 0.89, so nearest becomes 3. Ties keep the lower index
				// because the comparison is strict.
				float distance = Vector2.Distance (directions [0], joystickAxis);	
			
				float check;
			
				int nearest = 0;		

				for (int i = 0; i < 4; i++) {
				
					check = Vector2.Distance (directions [i], joystickAxis);
				
					if (distance > check) {			
						distance = check;
						nearest = i;
					}				
				}			
				transform.Translate (directions [nearest] * velocity * Time.deltaTime);		
				GetComponent<Animator> ().SetInteger ("direction", nearest);	
			}	
		}
	}		

}
