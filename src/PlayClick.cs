/*
 * Opens the level-select screen. Every active row from levelsResult is loaded, in query order,
 * into the AllLevels buttons, and each button then redraws itself. The shared index i is reset
 * after the loop and on error, so each click fills from AllLevels[0]. The panels switch only when
 * the query succeeds.
 */
using UnityEngine;
using Mono.Data.Sqlite;
using UnityEngine.UI;

public class PlayClick : MonoBehaviour
{
    public GameObject levelsPanel;
    public GameObject mainPanel;

    public GameObject level21;
    public Text level21Text;

    public GameObject level1;

    public GameObject[] AllLevels;

    private int i;//Костыль-Х

    public db_controller db;

    public GameObject visRnd;
    // Use this for initialization
    void Start()
    {
        i = 0;
    }

    // Update is called once per frame
    void Update()
    {


    }

    /// <summary>
    /// Открытие меню выбора уровней
    /// </summary>
    public void PlayClickFunction()
    {
        if (GameObject.FindWithTag("DontDestroy").GetComponent<DonDestroyScript>().PLAYER > 1)
        {
            // visRnd is shown only when PLAYER is above 1.
            visRnd.SetActive(true);
        }
        else
        {
            visRnd.SetActive(false);
        }

        if (db.con_db == null) db.connection();
        try
        {
            db.con_db.Open();
            db.cmd_db = new SqliteCommand("Select * from levelsResult where levelsResult.LevelsActive =1;", db.con_db);
            db.rdr = db.cmd_db.ExecuteReader();
            while (db.rdr.Read())
            {
                // The columns used are 2 for stars, 4 for the active flag and 1 for the level
                // number, and SostoynieLevel must run only after all three are set.
                AllLevels[i].GetComponent<Level1>().StarActiv = db.rdr.GetInt32(2);
                AllLevels[i].GetComponent<Level1>().LevelsActive = IntToBool(db.rdr.GetInt32(4));

                AllLevels[i].GetComponent<Level1>().levelNumber = db.rdr.GetInt32(1);
                AllLevels[i].GetComponent<Level1>().SostoynieLevel();
                i++;
                // After 20 rows, the 21st button takes the 20th row's active flag, the Level21
                // tile is tinted and reading stops. AllLevels therefore needs at least 21 entries
                // once 20 rows exist.
                if (i == 20)
                {
                    AllLevels[i].GetComponent<Level1>().LevelsActive = IntToBool(db.rdr.GetInt32(4));
                    level21Text.color = new Color32(101, 92, 81, 255);
                    level21.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                    break;
                }
            }
            i = 0;
            db.con_db.Close();

            mainPanel.SetActive(false);
            levelsPanel.SetActive(true);
        }
        catch (System.Exception ex)
        {
            Debug.Log(ex.Message);
            i = 0;
            db.con_db.Close();
        }

    }

    public bool IntToBool(int a)
    {
        if (a == 0)
            return false;
        else
            return true;
    }
}
