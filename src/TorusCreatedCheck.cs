/*
 * While a collider tagged Point is inside this trigger, the main camera's TorusIsCreated flag is
 * set. Entries are counted so only the first one sets the flag, and any Point exit clears both the
 * flag and the count.
 */
using UnityEngine;

public class TorusCreatedCheck : MonoBehaviour {

    public GameObject Cam;
    private int i;

	// Use this for initialization
	void Start () 
    {
        Cam = GameObject.FindWithTag("MainCamera");
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnTriggerEnter(Collider col)
    {
        if(col.tag == "Point")
        {
            if(i < 1)
            {
                Cam.GetComponent<main>().TorusIsCreated = true;
            }
            i+=1;
        }
    }

    void OnTriggerExit(Collider col)
    {
        if(col.tag == "Point")
        {
            // One exit resets the count even when several Point colliders were inside.
            i =0;
            Cam.GetComponent<main>().TorusIsCreated = false;
        }
    }
}
