using UnityEngine;

public class SoundPol : MonoBehaviour {

   private GameObject DontDestroy;
	// Use this for initialization
	void Start () 
    {
        DontDestroy = GameObject.FindWithTag("DontDestroy");
	}
	
	// Update is called once per frame
	void Update () {
	}

    void OnTriggerEnter(Collider col)
    {
        // Plays only while sound is switched on in the persistent settings.
        if(col.tag == "Sound" && DontDestroy.GetComponent<DonDestroyScript>().Sound)
        {
            gameObject.GetComponent<AudioSource>().Play();
        }
    }
}
