/*
 * Backs the player-name panel. Start loads the three stored names from the PlayerName table into
 * the input fields. setToBaseName records which level to load and shows or hides the panel by
 * player count. startLevel copies the names onto the persistent DontDestroy object, saves them and
 * loads the scene. setToBaseName must run before startLevel because it sets NameLevel.
 */
using UnityEngine;
using UnityEngine.UI;
using Mono.Data.Sqlite;
using UnityEngine.SceneManagement;

public class SetNameToBase : MonoBehaviour {

    public InputField player1, player2, player3;
    public GameObject panel;
    private GameObject DontDestroy;
    private string NameLevel;
    public db_controller db;

    // Use this for initialization
    void Start () 
    {
        if (DontDestroy == null)
        {
            DontDestroy = GameObject.FindWithTag("DontDestroy");
        }
        // Names are read only when this object is active.
        if (gameObject.active)
        {
            if (db.con_db == null)
            {
                db.connection();
            }
            try
            {
                db.con_db.Open();
                db.cmd_db = new SqliteCommand("select * from PlayerName", db.con_db);
                db.rdr = db.cmd_db.ExecuteReader();
                // Each row overwrites the fields, so the last row's columns 1 to 3 win; an empty
                // table leaves the fields unchanged.
                while (db.rdr.Read())
                {
                    player1.text = db.rdr.GetString(1);
                    player2.text = db.rdr.GetString(2);
                    player3.text= db.rdr.GetString(3);
                }
                db.con_db.Close();
            }
            catch (System.Exception ex)
            {
                Debug.Log(ex.Message);
            }
        }
    }
    
    // Update is called once per frame
    void Update () 
    {
        
    }

    public void setToBaseName(string nameLevel)
    {
        if (DontDestroy == null)
        {
            DontDestroy = GameObject.FindWithTag("DontDestroy");
        }
        NameLevel = nameLevel;
        // Two players hide the panel and three show it; any other count leaves it as it is.
        if(DontDestroy.GetComponent<DonDestroyScript>().PLAYER == 2)
        {
            panel.SetActive(false);
        }else if (DontDestroy.GetComponent<DonDestroyScript>().PLAYER == 3)
        {
            panel.SetActive(true);
        }
    }

    public void startLevel()
    {
        // Blank fields fall back to "Player 1", "Player 2" or "Player 3" on DontDestroy, but the
        // database gets the raw field text, so a blank name is stored empty.
        if(player1.text == string.Empty)
        {
            DontDestroy.GetComponent<DonDestroyScript>().NamePlayer1 = "Player 1";
        }
        else
        {
            DontDestroy.GetComponent<DonDestroyScript>().NamePlayer1 = player1.text;
        }
        if(player2.text == string.Empty)
        {
            DontDestroy.GetComponent<DonDestroyScript>().NamePlayer2 = "Player 2";
        }
        else
        {
            DontDestroy.GetComponent<DonDestroyScript>().NamePlayer2 = player2.text;
        }
        if (player3.text == string.Empty)
        {
            DontDestroy.GetComponent<DonDestroyScript>().NamePlayer3 = "Player 3";
        }
        else
        {
            DontDestroy.GetComponent<DonDestroyScript>().NamePlayer3 = player3.text;
        }
        if (db.con_db == null)
        {
            db.connection();
        }
        try
        {
            db.con_db.Open();
            // The names are passed as parameters, so quotes in a name can't break the statement;
            // with no where clause every PlayerName row is updated.
            db.cmd_db = new SqliteCommand("update PlayerName set 'Player1' = @player1,'Player2' = @player2,'Player3' = @player3;", db.con_db);
            db.cmd_db.Parameters.AddWithValue("@player1", player1.text);
            db.cmd_db.Parameters.AddWithValue("@player2", player2.text);
            db.cmd_db.Parameters.AddWithValue("@player3", player3.text);
            db.cmd_db.ExecuteNonQuery();
            db.con_db.Close();
        }
        catch (System.Exception ex)
        {
            Debug.Log(ex.Message);
        }
        // Level22 maps to the OnePlayer scene; otherwise NameLevel is the scene name itself. For
        // example, with NameLevel Level5 and fon 2 the scene Level5-2 loads, and with fon 1 or
        // less plain Level5 loads.
        if (NameLevel == "Level22")
        {
            if (DontDestroy.GetComponent<DonDestroyScript>().fon > 1)
            {
                SceneManager.LoadScene("OnePlayer-" + DontDestroy.GetComponent<DonDestroyScript>().fon);
            }
            else
            {
                SceneManager.LoadScene("OnePlayer");
            }
        }
        else
        {
            if (DontDestroy.GetComponent<DonDestroyScript>().fon > 1)
            {
                SceneManager.LoadScene(NameLevel + "-" + DontDestroy.GetComponent<DonDestroyScript>().fon);
            }
            else
            {
                SceneManager.LoadScene(NameLevel);
            }
        }
    }
}
