using UnityEngine;

public class exit : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        

    }
	

    // Update is called once per frame
    void Update()
    {
       

    }

    /// <summary>
    /// Hides only this object; nothing else in the scene changes.
    /// </summary>
    public void aux()
    {
        gameObject.SetActive(false);

    }


}
