using UnityEngine;
using UnityEngine.UI;
using Mono.Data.Sqlite;

/// <summary>
/// Shows the coin balance (Main column 5) in the Text beside it, at start and whenever it is told.
/// </summary>
public class CoinUpdate : MonoBehaviour
{
    public db_controller db;

    // Use this for initialization
    void Start()
    {
        coinUpdateBase();
    }

    public void coinUpdateBase()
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
                GetComponent<Text>().text = db.rdr.GetInt32(5).ToString();
            }
            db.con_db.Close();
        }
        catch (System.Exception ex)
        {
            Debug.Log(ex.Message);
        }
    }
}
