/*
 * On touching a collider tagged "Point", tags its grandparent "Finish", notifies the camera's main
 * component and the coin updater, then raises its parent and shrinks itself each frame before
 * destroying the grandparent.
 */
using UnityEngine;
using UnityEngine.UI;

public class giveTorus:MonoBehaviour 
{
	bool give;
    GameObject DontDestroy;
    GameObject MainCamera;
    GameObject CoinUpdate;
    int time;

    // Use this for initialization
    void Start () 
	{
        DontDestroy = GameObject.FindWithTag ("DontDestroy");
		MainCamera = GameObject.FindWithTag ("MainCamera");
        CoinUpdate = GameObject.FindWithTag("CoinUpdate");
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (give == true)
		{
            time++;
			this.gameObject.transform.parent.Translate (0, 0.01f, 0);
            this.gameObject.transform.localScale -= new Vector3 (0.1f, 0.1f, 0.1f);

            // Counted in frames, not seconds, so the delay before removal changes with frame rate.
            if (time == 80)
                Destroy (this.transform.parent.transform.parent.gameObject);
		}
    }

	void OnTriggerEnter(Collider col)
	{
		if(col.tag=="Point")
		{
			this.transform.parent.transform.parent.tag="Finish";
            if (DontDestroy.GetComponent<DonDestroyScript> ().Sound)
                this.gameObject.GetComponent<AudioSource> ().Play ();
            // Disabling the collider stops a later "Point" contact from granting the rewards
            // again.
            this.gameObject.GetComponent<BoxCollider> ().enabled = false;
			give=true;
			MainCamera.GetComponent<main>().TorusPlus1();
            CoinUpdate.GetComponent<CoinUpdate>().coinUpdateBase();
		}
	}
}
