using UnityEngine;

public partial class menu : MonoBehaviour
{
    public GameObject intro, men;

    
    // Use this for initialization
    void Start()
    {

    }

	// Update is called once per frame
	void Update()
	{
        // Joystick button 1 leaves the menu and shows the intro.
        if (Input.GetKeyDown("joystick button 1"))
        {
            intro.SetActive(true);
            men.SetActive(false);
        }            

    }

    public void blac()
    {
        Application.LoadLevel("room");
    }

}
