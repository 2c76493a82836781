/*
 * Plays the camera's AudioSource when a collider tagged Sound enters this trigger and the shared
 * Sound flag is on.
 */
using UnityEngine;

public class sound : MonoBehaviour
{
    private GameObject DontDestroy;
    private GameObject MainCamera;

    // Use this for initialization
    void Start()
    {
        if (DontDestroy == null)
            DontDestroy = GameObject.FindWithTag("DontDestroy");
        if (MainCamera == null)
            MainCamera = GameObject.FindWithTag("MainCamera");
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter(Collider col)
    {
        // Repeats the lookup in case a reference is still null when the trigger fires.
        if (DontDestroy == null)
            DontDestroy = GameObject.FindWithTag("DontDestroy");
        if (MainCamera == null)
            MainCamera = GameObject.FindWithTag("MainCamera");

        if (col.tag == "Sound" && DontDestroy.GetComponent<DonDestroyScript>().Sound)
        {
            MainCamera.GetComponent<AudioSource>().Play();
        }
    }
}
