/*
 * Drives one button on the level-select screen. PlayClick fills StarActiv, LevelsActive and
 * levelNumber from the database and then calls SostoynieLevel, which tints the button and shows
 * the stars earned. A click stores the level number in the persistent DontDestroy object. It then
 * opens the player-name panel in multiplayer, or else loads the scene named after this game
 * object. All three handlers do nothing while LevelsActive is false.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Mono.Data.Sqlite;
using System.Timers;

public class Level1 : MonoBehaviour
{
    public int StarActiv;
    public int levelNumber;
    public bool LevelsActive;

    public GameObject star1;
    public GameObject star2;
    public GameObject star3;
    public GameObject star4;
    public GameObject star5;
    public GameObject OnClickSvet;
    public Text LevelText;
    public GameObject LevelSelf;

    public GameObject playerName;

    public GameObject Levels;
    public GameObject Level21;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
    }


    public void SostoynieLevel()
    {
        if (LevelsActive)
        {
            LevelText.color = new Color32(101, 92, 81, 255);
            LevelSelf.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
            // Shows the first StarActiv stars. A value of 3 turns on star1 to star3 and hides
            // star4 and star5, and any value outside 1 to 5, such as 0, hides all five.
            switch (StarActiv)
            {
                case 1:
                    star1.SetActive(true);
                    star2.SetActive(false);
                    star3.SetActive(false);
                    star4.SetActive(false);
                    star5.SetActive(false);
                    break;
                case 2:
                    star1.SetActive(true);
                    star2.SetActive(true);
                    star3.SetActive(false);
                    star4.SetActive(false);
                    star5.SetActive(false);
                    break;
                case 3:
                    star1.SetActive(true);
                    star2.SetActive(true);
                    star3.SetActive(true);
                    star4.SetActive(false);
                    star5.SetActive(false);
                    break;
                case 4:
                    star1.SetActive(true);
                    star2.SetActive(true);
                    star3.SetActive(true);
                    star4.SetActive(true);
                    star5.SetActive(false);
                    break;
                case 5:
                    star1.SetActive(true);
                    star2.SetActive(true);
                    star3.SetActive(true);
                    star4.SetActive(true);
                    star5.SetActive(true);
                    break;
                default:
                    star1.SetActive(false);
                    star2.SetActive(false);
                    star3.SetActive(false);
                    star4.SetActive(false);
                    star5.SetActive(false);
                    break;
            }
        }
    }


    public void ClickLevel()
    {
        if (LevelsActive)
        {

            OnClickSvet.SetActive(true);
            // The level is stored on the persistent object so the level scene can still read which
            // level was chosen after the scene load.
            GameObject.FindWithTag("DontDestroy").GetComponent<DonDestroyScript>().SelectedLevel = levelNumber;

            if (GameObject.FindWithTag("DontDestroy").GetComponent<DonDestroyScript>().PLAYER > 1)
            {
                playerName.SetActive(true);
                // GameObject.Find returns only active objects, so the Levels panel must still be
                // active at this point, and the object named PlayerName looked up next must be
                // active as well.
                GameObject.Find("Levels").SetActive(false);
                // Passes the button's game-object name, not levelNumber, to the name panel.
                GameObject.Find("PlayerName").GetComponent<SetNameToBase>().setToBaseName(
                    this.gameObject.transform.name
                                                                                    );
            }
            else
            {

                // A background index above 1 selects a scene variant. A button named Level3 with
                // fon 2 loads the scene Level3-2, while fon 0 or 1 loads Level3.
                if(GameObject.FindWithTag("DontDestroy").GetComponent<DonDestroyScript>().fon>1)
                    SceneManager.LoadScene(this.gameObject.transform.name+"-"+GameObject.FindWithTag("DontDestroy").GetComponent<DonDestroyScript>().fon);
                else
                SceneManager.LoadScene(this.gameObject.transform.name);
            }
        }
    }


    /// <summary>
    /// Replaces the level grid with the Level21 panel.
    /// </summary>
    public void finish()
    {
        if (LevelsActive)
        {
            Levels.SetActive(false);
            Level21.SetActive(true);
        }
    }
}
