/*
 * Holds the SQLite connection, command and reader shared by the shop and name scripts, and
 * connection builds the connection when needed. Callers check con_db for null, call connection,
 * then open and close it themselves.
 */
using UnityEngine;
using Mono.Data.Sqlite;
using System.IO;

public class db_controller : MonoBehaviour {

    public SqliteConnection con_db;
    public SqliteCommand cmd_db;
    public SqliteDataReader rdr;
    string path;

    // Use this for initialization
    void Start () 
    {
    }
   
    // Update is called once per frame
    void Update () {
	
	}

    public void connection()
    {
        try
        {
            if(Application.platform != RuntimePlatform.Android)
            {
                path = Application.dataPath + "/new_baza.bytes";
            }
            else
            {
                // On Android the database lives in persistent data; on first run it is copied out
                // of the APK assets through WWW, with the loop spinning until the load finishes.
                path = Application.persistentDataPath + "/new_baza.bytes";
                if (!File.Exists(path))
                {
                    WWW loadDB = new WWW("jar:file://" + Application.dataPath + "!/assets/new_baza.bytes");
                    while (!loadDB.isDone) { }
                    File.WriteAllBytes(path, loadDB.bytes);
                }
            }
            // The connection is only created here; callers open it.
            con_db = new SqliteConnection("URI=file:" + path);
        }
        catch(System.Exception ex)
        {
            Debug.Log(ex.ToString());
        }
    }
}
