/*
 * Acts as a door trigger: while a collider is inside, it shows the action button, and a press of
 * joystick button 1 plays the clip on the camera's audio source and moves the player to another
 * room according to exit. Each transition turns on one animation object, places the player at a
 * fixed spot, and activates one room object while deactivating the others.
 */
using UnityEngine;

public partial class changeScene : MonoBehaviour
{
    public GameObject camera, anim1, anim2, anim3, player, living, kitchen, room, actionButton;
    public AudioClip clip;
    /// <summary>
    /// Chooses the transition in Update: 0 is room to living, 4 kitchen to living, 1 and 6 living
    /// to room, 5 bath to room, 2 to bath and 3 to kitchen, while any other value only plays the
    /// sound.
    /// </summary>
    public int exit;
    /// <summary>
    /// Set by the trigger callbacks, so presses count only while a collider overlaps this one.
    /// </summary>
    bool active;

    

    // Use this for initialization
    void Start()
    {
    }

    public void sound()
    {
        camera.GetComponent<AudioSource>().clip = clip;
        camera.GetComponent<AudioSource>().Play();
    }

    // Update is called once per frame
    void Update()
    {
        if (active)
        {
            // The sound plays before the switch, so a listed exit gives both the sound and the
            // move on the same frame.
            if (Input.GetKeyDown("joystick button 1"))
            {
                sound();
            }
            switch (exit)
            {
                case 0:
                    if (Input.GetKeyDown("joystick button 1"))
                    {
                        roomtoLiving();

                    }
                    break;

                case 4:
                    if (Input.GetKeyDown("joystick button 1"))
                    {
                        kitchentoLiving();

                    }
                    break;

                case 1:
                    if (Input.GetKeyDown("joystick button 1"))
                    {
                        livingtoRoom();
                    }
                    break;

                case 5:
                    if (Input.GetKeyDown("joystick button 1"))
                    {
                        bathtoRoom();
                    }
                    break;

                case 2:
                    if (Input.GetKeyDown("joystick button 1"))
                    {
                        toBath();
                    }
                    break;

                case 3:
                    if (Input.GetKeyDown("joystick button 1"))
                    {
                        toKitchen();
                    }
                    break;

                case 6:
                    if (Input.GetKeyDown("joystick button 1"))
                    {
                        livingtoRoom();
                    }
                    break;


            }
        }
    }

    public void roomtoLiving()
    {
        anim1.SetActive(true);
        player.transform.position = new Vector3(-7.78f, 0.86f, 0);
        living.SetActive(true);
        kitchen.SetActive(false);
        room.SetActive(false);
    }

    public void kitchentoLiving()
    {
        anim1.SetActive(true);
        player.transform.position = new Vector3(12.43f, 0.99f, 0);
        living.SetActive(true);
        kitchen.SetActive(false);
        room.SetActive(false);
    }

    public void toKitchen()
    {
        anim2.SetActive(true);
        player.transform.position = new Vector3(-7.78f, 0.86f, 0);
        kitchen.SetActive(true);
        living.SetActive(false);
        room.SetActive(false);
    }

    public void livingtoRoom()
    {
        anim3.SetActive(true);
        player.transform.position = new Vector3(12.43f, 0.99f, 0);
        room.SetActive(true);
        kitchen.SetActive(false);
        living.SetActive(false);
    }

    /// <summary>
    /// Leaves the player's position unchanged, unlike the other transitions.
    /// </summary>
    public void bathtoRoom()
    {
        anim3.SetActive(true);
        room.SetActive(true);
        kitchen.SetActive(false);
        living.SetActive(false);
    }

    /// <summary>
    /// Turns on no animation and deactivates all three room objects.
    /// </summary>
    public void toBath()
    {
        player.transform.position = new Vector3(1.94f, 5.92f, 0);
        room.SetActive(false);
        kitchen.SetActive(false);
        living.SetActive(false);
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        actionButton.SetActive(true);
        active = true;
    }

    /// <summary>
    /// Any collider leaving clears the flag, even if another one still overlaps.
    /// </summary>
    void OnTriggerExit2D(Collider2D other)
    {
        actionButton.SetActive(false);
        active = false;
    }

}
