using UnityEngine;

public class RotatePritcel : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
        // Spins three degrees per frame, so the speed depends on the frame rate.
        transform.Rotate(0f, 3f, 0f);
	}
}
