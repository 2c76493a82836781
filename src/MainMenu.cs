/*
 * Sets up the main menu from the SQLite database and handles its buttons. Start reads the high
 * score, total score, sound flag and selected torus from the Main table, and the active background
 * from Envirement. It copies these into the UI, the sound button and the persistent DontDestroy
 * object, then clears the multiplayer flag and the selected level. The other methods switch
 * panels, load the torus-selection scene or quit.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Mono.Data.Sqlite;
using System;
using UnityEngine.UI;

public class MainMenu : MonoBehaviour
{
    public GameObject MainMenuPanel;
    public GameObject FastPlayPanel;
    public GameObject LeaderBoard;

    public Text Hiscore;
    public Text AllScore;

    public db_controller db;

    public GameObject BuyPanel;

    // Use this for initialization
    void Start()
    {
        // The connection is created on first use and opened again on every Start.
        if (db.con_db == null) db.connection();
        try
        {
            db.con_db.Open();
            db.cmd_db = new SqliteCommand("Select * from Main;", db.con_db);
            db.rdr = db.cmd_db.ExecuteReader();
            // Columns are read by position: 1 is the high score, 4 the total score, 2 the sound
            // flag and 6 the torus ID. When there are several rows, the last one wins.
            while (db.rdr.Read())
            {
                Hiscore.text = db.rdr.GetInt32(1).ToString();
                AllScore.text = db.rdr.GetInt32(4).ToString();

                AllScore.transform.parent.transform.GetComponent<Text>().text = AllScore.text;

                GameObject.Find("sound").GetComponent<Sound>().SoundOfGame = IntToBool(db.rdr.GetInt32(2));

                GameObject.FindWithTag("DontDestroy").GetComponent<DonDestroyScript>().SelectedTorusID= db.rdr.GetInt32(6);
            }
            //fon
            db.cmd_db = new SqliteCommand("Select * from Envirement where Active=1;", db.con_db);
            db.rdr = db.cmd_db.ExecuteReader();
            // If no background row is active, fon keeps the value it already had.
            while (db.rdr.Read())
            {
                GameObject.FindWithTag("DontDestroy").GetComponent<
                    DonDestroyScript>().fon = db.rdr.GetInt32(0);
            }
            db.con_db.Close();
        }
        catch (Exception ex)
        {
            // A failed query is only logged, and the resets and sound setup below still run.
            Debug.Log(ex.Message);
            db.con_db.Close();
        }

        GameObject.FindWithTag("DontDestroy").GetComponent<DonDestroyScript>().SelectManyPlayerOnOne = false;
        GameObject.FindWithTag("DontDestroy").GetComponent<DonDestroyScript>().SelectedLevel = 0;

        // SoundOffOn sets the shared flag to the value loaded above (the button keeps its opposite)
        // and saves it unchanged.
        GameObject.Find("sound").GetComponent<Sound>().SoundOffOn();
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void ShowFastPlayPanel()
    {
        MainMenuPanel.SetActive(false);
        FastPlayPanel.SetActive(true);
    }

    public void ShowBuyPanel()
    {
        MainMenuPanel.SetActive(false);
        BuyPanel.SetActive(true);
    }

    private bool IntToBool(int a)
    {
        if (a == 0)
            return false;
        else
            return true;
    }



    public void SelectTorus()
    {
        // Uses the same suffix rule as the level scenes, so fon 3 loads SelectTorus-3.
        if (GameObject.FindWithTag("DontDestroy").GetComponent<DonDestroyScript>().fon > 1)
            SceneManager.LoadScene("SelectTorus" + "-" + GameObject.FindWithTag("DontDestroy").GetComponent<DonDestroyScript>().fon);
        else
            SceneManager.LoadScene("SelectTorus");
    }

    public void quit()
    {
        Application.Quit();
    }

    public void ShowLeaderBoard()
    {
        MainMenuPanel.SetActive(false);
        LeaderBoard.SetActive(true);

        
    }
}
