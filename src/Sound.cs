/*
 * Handles the sound toggle button and saves its state. SoundOffOn flips SoundOfGame and sets the
 * shared DonDestroyScript.Sound flag to the opposite of the new value. It then dims or restores
 * the button, and UpdateSound writes the shared flag to the Main row with Id 1.
 */
using UnityEngine;
using Mono.Data.Sqlite;
using UnityEngine.UI;

public class Sound : MonoBehaviour
{
    public db_controller db;

    public bool SoundOfGame=true;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void SoundOffOn()
    {
        // For example, when SoundOfGame is true it becomes false, Sound becomes true, the button
        // turns opaque and 1 is saved. The other branch saves 0 and uses alpha 0.2.
        if (SoundOfGame)
        {
            SoundOfGame = false;
            GameObject.FindWithTag("DontDestroy").GetComponent<DonDestroyScript>().Sound = true;
            this.gameObject.GetComponent<Image>().color = new Color(255, 255, 255, 1);
           
        }
        else
        {
            SoundOfGame = true;
            GameObject.FindWithTag("DontDestroy").GetComponent<DonDestroyScript>().Sound = false;
            this.gameObject.GetComponent<Image>().color = new Color(255, 255, 255, 0.2f);
        }
        UpdateSound();
    }

    private bool IntToBool(int a)
    {
        if (a == 0)
            return false;
        else
            return true;
    }

    private int BoolToInt(bool a)
    {
        if (a == false)
            return 0;
        else
            return 1;
    }

    public void UpdateSound()
    {
        if (db.con_db == null) db.connection();
        try
        {
            db.con_db.Open();

            // Finds the persistent object by name rather than by tag, so that object must be named
            // DontDestroy.
            db.cmd_db = new SqliteCommand(
                "Update main set 'Sound'= "
                + BoolToInt(GameObject.Find("DontDestroy").GetComponent<DonDestroyScript>().Sound)
                + " where main.Id=1;;"
                , db.con_db);
            db.rdr = db.cmd_db.ExecuteReader();
            db.con_db.Close();
        }
        catch (System.Exception ex)
        {
            Debug.Log(ex.Message);
        }
    }
}
