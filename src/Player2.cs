/*
 * Menu button handlers that store the chosen player count on the persistent object tagged
 * DontDestroy. Depending on the button, they load a one-player scene directly, pass on to the
 * level list through PlayClick, or open the name-entry panel. DontDestroy is looked up in Start,
 * so the click handlers rely on Start having run first.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Player2 : MonoBehaviour {

    public PlayClick levels;
    public GameObject DontDestroy;
    public GameObject playername;

    // Use this for initialization
    void Start () 
    {
        DontDestroy = GameObject.FindWithTag("DontDestroy");
    }
    
    // Update is called once per frame
    void Update () 
    {
        
    }

    public void ClickOnePlayer()
    {
            DontDestroy.GetComponent<DonDestroyScript>().PLAYER = 1;
            // The fon value picks the scene variant: with fon 3 the scene "OnePlayer-3" loads,
            // while fon 1 or less loads plain "OnePlayer".
            if (DontDestroy.GetComponent<DonDestroyScript>().fon > 1)
            {
            SceneManager.LoadScene("OnePlayer-" + DontDestroy.GetComponent<DonDestroyScript>().fon);
            }
            else
            {
                SceneManager.LoadScene("OnePlayer");
            }
    }

    public void ClickTwoPlayer()
    {
        DontDestroy.GetComponent<DonDestroyScript>().PLAYER = 2;
        levels.PlayClickFunction();
    }

    public void Click3Player()
    {
        DontDestroy.GetComponent<DonDestroyScript>().PLAYER = 3;
        levels.PlayClickFunction();
    }

    public void ClickNPlayer()
    {
        DontDestroy.GetComponent<DonDestroyScript>().SelectManyPlayerOnOne = true;
        playername.SetActive(true);

        // GameObject.Find returns only active objects, so an object named Levels must still be
        // active here, or Find gives null and this call throws.
        GameObject.Find("Levels").SetActive(false);

        // This button's own object name is handed over as the level name that SetNameToBase later
        // loads.
        playername.GetComponent<SetNameToBase>().setToBaseName(transform.name);
    }

    public void Click()
    {
        gameObject.SetActive(false);
    }
}
