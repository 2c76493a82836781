using UnityEngine;
using UnityEngine.UI;
using Mono.Data.Sqlite;

/// <summary>
/// The endless game on one pole (PLAYER 1, and each turn of several players on one device): each
/// full pole moves to a new place and gives more rings, until the rings run out.
/// </summary>
public class OnePlayer : MonoBehaviour
{
    public int point;
    public Text Score;
    public int selectOldScore;
    public int Position;
    public GameObject Shest;
    public bool newPosition;
    public bool newRecord;
    public bool newrecordIsTrue;
    public GameObject NewRecordText;
    public db_controller db;

    // Use this for initialization
    void Start()
    {
        if (db.con_db == null)
        {
            db.connection();
        }
        try
        {
            db.con_db.Open();
            db.cmd_db = new SqliteCommand("select * from Main", db.con_db);
            db.rdr = db.cmd_db.ExecuteReader();
            while (db.rdr.Read())
            {
                // Column 1 is the stored high score, which a new record must beat.
                selectOldScore = db.rdr.GetInt32(1);
            }
            db.con_db.Close();
        }
        catch (System.Exception ex)
        {
            Debug.Log(ex.Message);
        }
    }

    public void pointPlus()
    {
        point++;
        Score.text = point.ToString();
        GetComponent<main>().TorusPlus();
    }

    /// <summary>
    /// Callers clear newPosition first; it stays set until the pole is full again.
    /// </summary>
    public void newPositionShest()
    {
        Position++;
        Shest.transform.position = new Vector3(4.83f + Random.Range(-1f, 1f), Shest.transform.position.y, 1 + Random.Range(0, 0.3f));
        newPosition = true;
        GetComponent<main>().ifPlayer1();
        GetComponent<main>().shestPlus();
    }

    public void gameOver()
    {
        // With several players on one device, Newlevel records this round and brings the next one.
        if (GameObject.FindWithTag("DontDestroy").GetComponent<DonDestroyScript>().SelectManyPlayerOnOne)
        {
            GetComponent<main>().Newlevel();
        }
        else
        {
            GetComponent<main>().HiscoreBase();
            GetComponent<main>().textOnGameOVer();
            NewRecordText.SetActive(newRecord);
            GetComponent<main>().NewGame.SetActive(true);
        }
    }
}
