/*
 * Drives an environment shop carousel. left and right slide a group by one screen width between
 * two slots, and UpdateBase copies the Envirement table's bought and active flags onto each slot's
 * UI. Buying and selecting write to SQLite through the shared db_controller, then call UpdateBase
 * to redraw. SchetEnirement is the current slot and maps to database Id SchetEnirement + 1. The
 * connection is created on first use and opened and closed around each query.
 */
using UnityEngine;
using Mono.Data.Sqlite;
using UnityEngine.UI;

public class SelectEnvirement : MonoBehaviour {

    public GameObject envirmentGroup;
    public db_controller db;
    public int ScreenWhidth;
    /// <summary>
    /// Current slot index; right stops stepping at 1 and left at 0, and each step moves the group
    /// by exactly one ScreenWhidth so position and index change together.
    /// </summary>
    public int SchetEnirement;
    private float DistansTwoTorus;
    public int[] price;
    public GameObject[] selected;
    public GameObject[] PriceTillo;
    public GameObject[] Button;
    public GameObject[] SelectButton;
    public Material[] CubMap;

    public Text CoinText;
    public GameObject YesNoPanel;
    public GameObject BuyWindow;

    // Use this for initialization
    void Start()
    {
        // On Android the slide distance is the screen width in pixels; on other platforms a fixed
        // width of 480 is used.
        if (Application.platform == RuntimePlatform.Android)
        {
            ScreenWhidth = Screen.currentResolution.width;
        }
        else
        {
            ScreenWhidth = 480;
        }
        UpdateBase();
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void right()
    {
        if (SchetEnirement != 1)
        {
            SchetEnirement++;
            // Moving right shifts the group left by one screen width so the next slot comes into
            // view.
            moveGropeEnvirement(-ScreenWhidth);
        }
    }

    public void left()
    {

        if (SchetEnirement != 0)
        {
            SchetEnirement--;
            moveGropeEnvirement(ScreenWhidth);
        }
    }

    public void moveGropeEnvirement(float t)
    {
        envirmentGroup.transform.Translate(t, 0, 0);
    }

    public void UpdateBase()
    {
        int bought, active;
        int i = 0;
        if (db.con_db == null)
        {
            db.connection();
        }
        try
        {
            db.con_db.Open();
            db.cmd_db = new SqliteCommand("select * from Envirement", db.con_db);
            db.rdr = db.cmd_db.ExecuteReader();
            // Rows are matched to the UI arrays by read order, so the i-th row drives the i-th
            // entry of selected, SelectButton, PriceTillo and Button; column 2 is the bought flag
            // and column 3 the active flag.
            while (db.rdr.Read())
            {
                bought = db.rdr.GetInt32(2);
                active = db.rdr.GetInt32(3);
                if (active == 1)
                {
                    selected[i].SetActive(true);
                    SelectButton[i].SetActive(false);
                }
                else
                {
                    selected[i].SetActive(false);
                    SelectButton[i].SetActive(true);
                }
                if (bought == 1)
                {
                    PriceTillo[i].SetActive(false);
                    Button[i].SetActive(false);
                    
                }
                else
                {
                    // This runs after the active check, so an unbought slot never shows its select
                    // button even if its active flag is 1.
                    SelectButton[i].SetActive(false);
                }
                i++;
            }
            db.con_db.Close();
        }
        catch (System.Exception ex)
        {
            Debug.Log(ex.Message);
            db.con_db.Close();
        }
    }
    public void BuyEnvirement()
    {
        YesNoPanel.SetActive(false);
        if (db.con_db == null)
        {
            db.connection();
        }
        try
        {
            db.con_db.Open();
            db.cmd_db = new SqliteCommand("select * from Main", db.con_db);
            db.rdr = db.cmd_db.ExecuteReader();
            db.rdr.Read();
            // Only the first Main row is read, and its column 5 holds the coin balance.
            int CoinMain = db.rdr.GetInt32(5);
            db.con_db.Close();
            // Example: with 300 coins and a price of 200, the balance becomes 100 and the slot's
            // Buy flag is set; with 150 coins the coin purchase window opens instead.
            if (CoinMain >= price[SchetEnirement])
            {
                db.con_db.Open();
                // The update has no where clause, so every Main row receives the new balance.
                db.cmd_db = new SqliteCommand("update Main set 'Torus' = " + (CoinMain - price[SchetEnirement]), db.con_db);
                db.cmd_db.ExecuteNonQuery();
                db.cmd_db = new SqliteCommand("update Envirement set 'Buy' = 1 where Id = " + (SchetEnirement+1), db.con_db);
                db.cmd_db.ExecuteNonQuery();
                db.con_db.Close();
                UpdateBase();
                CoinText.text = (CoinMain - price[SchetEnirement]).ToString();
                // The parent Text gets the same string, so both labels show the new balance.
                CoinText.transform.parent.GetComponent<Text>().text = CoinText.text;
            }
            else
            {
                BuyWindow.SetActive(true);
            }
        }
        catch(System.Exception ex)
        {
            Debug.Log(ex.Message);
            db.con_db.Close();
        }
    }

    public void onClickButton()
    {
        YesNoPanel.SetActive(true);
        
    }

    public void onClickButtonNo()
    {
        YesNoPanel.SetActive(false);
    }

    public void onClickBuyEnvirementDollar()
    {
        BuyWindow.SetActive(false);
        // Switches the parent's shop menu to the coin tab through Visiblebuy.
        transform.parent.GetComponent<Visiblebuy>().selectCoin();
    }

    public void onClickNoBuyEnvirementDollar()
    {
        BuyWindow.SetActive(false);
    }

    public bool IntToBool(int a)
    {
        if (a == 0)
        {
            return false;
        }
        return true;
    }

    public void selectEnvir()
    {
        if (db.con_db == null)
        {
            db.connection();
        }
        try
        {
            db.con_db.Open();
            // Clearing every Active flag first leaves only the chosen row active after the next
            // statement.
            db.cmd_db = new SqliteCommand("update Envirement set 'Active' = 0", db.con_db);
            db.cmd_db.ExecuteNonQuery();
            db.cmd_db = new SqliteCommand("update Envirement set 'Active' = 1 where Id = " + (SchetEnirement+1), db.con_db);
            db.cmd_db.ExecuteNonQuery();
            db.con_db.Close();
            UpdateBase();
        }
        catch (System.Exception ex)
        {
            Debug.Log(ex.Message);
        }
     
        // This runs whether or not the update succeeded; fon is the suffix that Player2 and
        // SetNameToBase append to scene names.
        GameObject.FindWithTag("DontDestroy").GetComponent<DonDestroyScript>().fon = (SchetEnirement + 1);
    }
}
