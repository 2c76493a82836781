using UnityEngine;

public class PlayerTest : MonoBehaviour {

	// Use this for initialization
	void Start () 
    {
        // This object only stays active in single-player games.
        if(GameObject.FindWithTag("DontDestroy").GetComponent<DonDestroyScript>().PLAYER > 1)
        {
            gameObject.SetActive(false);
        }
	}
	
	// Update is called once per frame
	void Update () {}
}
