/*
 * On levels 18 and 19 the object is tilted once at start. Once it is tagged None or InCil, Update
 * counts frames and destroys it at the 50th.
 */
using UnityEngine;

public class SelfDestroy : MonoBehaviour {
    private int time;

    // Use this for initialization
    void Start () 
    {
        if(GameObject.FindWithTag("MainCamera").GetComponent<main>().LEVEL == 18 || GameObject.FindWithTag("MainCamera").GetComponent<main>().LEVEL == 19 )
        {
            gameObject.transform.Rotate(-65f, 0, 0);
        }
    }
    
    // Update is called once per frame
    void Update () 
    {
        if(transform.tag == "None" || transform.tag == "InCil") {
            time ++;
            if (time == 50){
                Destroy(gameObject);
            }
        }
            
        
    }
}
