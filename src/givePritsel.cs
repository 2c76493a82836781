/*
 * Collects a pickup when a collider tagged Point enters. It plays a sound if Sound is on for
 * DontDestroy, tags the parent Finish, credits main through PritselPlus and sets give. While give
 * is set, Update lifts and shrinks the object each frame and destroys the parent after 100 frames.
 */
using UnityEngine;

public class givePritsel : MonoBehaviour {

    private bool give = false;
    private GameObject DontDestroy;
    private GameObject MainCamera;
    private int time;

	// Use this for initialization
	void Start () 
    {
        DontDestroy = GameObject.FindWithTag("DontDestroy");
        MainCamera = GameObject.FindWithTag("MainCamera");
	}
	
	// Update is called once per frame
	void Update () 
    {
        if (give == true)
        {
            time++;
            gameObject.transform.Translate(0, 0.01f, 0);
            // Scale drops by 0.2 per axis each frame, so from a scale of 1 it reaches zero after 5
            // frames and keeps falling until the parent is destroyed at frame 100.
            gameObject.transform.localScale -= new Vector3(0.2f, 0.2f, 0.2f);
            if (time == 100)
            {
                Destroy(transform.parent.gameObject);
            }
        }
        
	}

    void OnTriggerEnter(Collider col)
    {

        if (col.tag == "Point" && !give)
        {
            if (DontDestroy.GetComponent<DonDestroyScript>().Sound)
            {
                gameObject.GetComponent<AudioSource>().Play();
            }
             transform.parent.tag = "Finish";
            give = true;
            // Credited once: a further "Point" contact during the fade-out finds give set.
            MainCamera.GetComponent<main>().PritselPlus();
        }
    }
}
