/*
 * While Escape is held, each frame returns from the fast-play panel to the main menu and resets
 * the shared player count PLAYER to 0.
 */
using UnityEngine;

public class fastPlay : MonoBehaviour
{
    public GameObject MainMenuPanel;
    public GameObject FastPlayPanel;

    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKey(KeyCode.Escape))
        {
            MainMenuPanel.SetActive(true);
            FastPlayPanel.SetActive(false);

            GameObject.FindWithTag("DontDestroy").GetComponent<DonDestroyScript>().PLAYER = 0;


        }
    }
}
